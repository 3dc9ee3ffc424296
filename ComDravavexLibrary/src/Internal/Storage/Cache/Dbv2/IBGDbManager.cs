/*
 * Exposes a Java database-manager class to C# by forwarding each managed call over JNI to the Java
 * object this instance wraps, and by routing calls that Java makes on a managed subclass back into
 * that subclass's overrides. Every outbound call follows one path: convert the managed arguments
 * to JNI local references, pack them into a stack-allocated argument block, and invoke the Java
 * method by its "name.signature" key through the shared static _members cache. The local
 * references are then freed in a finally block. The inbound path runs the other way: a cached
 * connector delegate receives raw JNI handles, rebuilds managed values, and calls the virtual
 * method so that a managed override answers. Callers get an object through Instance before using
 * the instance methods, and TearDown is the only other static entry point.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dravavex.Library.Internal.Storage.Cache.Dbv2
{
  /// <summary>
  /// Register ties this type to the named Java class for the runtime's type mapping.
  /// DoNotGenerateAcw = true tells the build not to emit a Java callable wrapper for it, so the
  /// Java class it names must already exist.
  /// </summary>
  [Register("com/dravavex/library/internal/storage/cache/dbv2/IBGDbManager",
      DoNotGenerateAcw = true)]
  public class IBGDbManager : Java.Lang.Object
  {
    /// <summary>
    /// Binds the Java static field TAG. As a C# const, its value is compiled into every caller, so
    /// callers keep the value written here even if the Java field holds something else at run time.
    /// </summary>
    [Register("TAG")]
    public const string Tag = "IBGDbManagerV2";


    /// <summary>
    /// Per-type JNI cache used by every member below. It resolves the Java class and keeps the
    /// method IDs looked up by the "name.signature" strings. Pairing the Java class name with
    /// typeof(IBGDbManager) lets it tell this exact type apart from managed subclasses when it
    /// dispatches calls.
    /// </summary>
    static readonly JniPeerMembers _members =
        new XAPeerMembers(
            "com/dravavex/library/internal/storage/cache/dbv2/IBGDbManager",
            typeof(IBGDbManager));

    /// <summary>
    /// Raw JNI handle of the Java class, read through _members each time. The new modifier hides
    /// the same-named member of the base type, so code in this type sees this class rather than
    /// java.lang.Object.
    /// </summary>
    internal static new IntPtr
        class_ref
    { get { return _members.JniPeerType.PeerReference.Handle; } }

    /// <summary>
    /// Returning the per-type cache makes base-class JNI helpers resolve members against this Java
    /// class instead of the one the base type declares.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers
      => _members;

    /// <summary>
    /// ThresholdClass and ThresholdType mark where the binding ends. When the runtime sees an
    /// instance whose managed type differs from ThresholdType, it treats that instance as a managed
    /// subclass.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass
    { get { return _members.JniPeerType.PeerReference.Handle; } }

    /// <summary>
    /// With this boundary, the InvokeVirtual calls below make a non-virtual call to the Java
    /// implementation when a managed subclass invokes the base method. This stops an override that
    /// calls base from being dispatched straight back into itself.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override Type ThresholdType
      => _members.ManagedPeerType;

    /// <summary>
    /// The runtime uses this constructor to wrap an existing Java object. transfer says whether
    /// this wrapper takes over the passed reference (TransferLocalRef) or leaves it with the caller
    /// (DoNotTransfer).
    /// </summary>
    protected IBGDbManager(IntPtr javaReference, JniHandleOwnership
      transfer) : base(javaReference, transfer) { }


    /// <summary>
    /// Calls the Java static getInstance on every read instead of caching a managed copy, so the
    /// result is always whatever the Java side returns at that moment.
    /// </summary>
    public static unsafe IBGDbManager Instance {
        // The empty connector string means Java cannot route this getter into managed code; the
        // call only goes outbound.
        [Register("getInstance",
            "()Lcom/dravavex/library/internal/storage/cache/dbv2/IBGDbManager;",
            "")] get {
            // GetObject with TransferLocalRef takes ownership of the local reference returned by
            // the static call. If a managed wrapper already exists for that Java object it is
            // reused, and a null Java result gives null.
            return
                Java.Lang.Object.GetObject<IBGDbManager>(
                    _members.StaticMethods
                        .InvokeObjectMethod(
                            "getInstance.()Lcom/dravavex/library/internal/storage/" +
                            "cache/dbv2/IBGDbManager;",
                            null)
                        .Handle,
                    JniHandleOwnership.TransferLocalRef);
        }
    }


    /// <summary>
    /// Connector delegate for beginTransaction. It is created on first request and then reused, so
    /// every subclass registration gets the same delegate.
    /// </summary>
    static Delegate cb_beginTransaction;
#pragma warning disable 0169
    /// <summary>
    /// Named in the Register attribute on BeginTransaction. The runtime finds it by that name when
    /// a managed subclass that overrides BeginTransaction is registered with Java, so renaming it
    /// without updating the attribute breaks that registration.
    /// </summary>
    static Delegate GetBeginTransactionHandler()
    {
      // The delegate is built only when some subclass needs it. JNINativeWrapper.CreateDelegate
      // wraps the target so that a managed exception is handled at the JNI boundary instead of
      // unwinding through native frames.
      if (cb_beginTransaction == null)
        cb_beginTransaction = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_BeginTransaction);
      return cb_beginTransaction;
    }

    /// <summary>
    /// Entry point Java calls for beginTransaction on a managed subclass instance. jnienv is the
    /// calling thread's JNI environment, and native__this is the Java object receiving the call.
    /// </summary>
    static void n_BeginTransaction(IntPtr jnienv, IntPtr native__this)
    {
      // DoNotTransfer is used because Java still owns native__this for the length of the call; the
      // lookup returns the managed peer of the subclass instance.
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Virtual dispatch reaches the subclass override. If that override calls
      // base.BeginTransaction, the call goes back to Java non-virtually because of the
      // ThresholdType boundary.
      __this.BeginTransaction();
    }
#pragma warning restore 0169

    /// <summary>
    /// The second argument is the JNI signature "()V" (no parameters, void) and the third names the
    /// connector above. InvokeVirtualVoidMethod below uses the same "name.signature" key, so the
    /// two must change together.
    /// </summary>
    [Register("beginTransaction", "()V", "GetBeginTransactionHandler")]
    public virtual unsafe void BeginTransaction()
    {
      // The argument pointer is null because the Java method takes no parameters. A Java exception
      // from the call is raised in the managed caller.
      _members.InstanceMethods.InvokeVirtualVoidMethod("beginTransaction.()V", this, null);
    }

    /// <summary>
    /// Connector cache for delete(String, String, List). Its delegate type ends in int because the
    /// Java method returns int (signature suffix I).
    /// </summary>
    static Delegate cb_delete_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
    static Delegate GetDelete_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_Handler()
    {
      if (cb_delete_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_ == null)
        cb_delete_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>)n_Delete_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_);
      return cb_delete_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_;
    }

    /// <summary>
    /// Inbound delete. Each JNI handle becomes a managed value without the handler taking
    /// ownership, since Java holds those references until this method returns.
    /// </summary>
    static int n_Delete_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_table, IntPtr native_whereClause, IntPtr native_whereArgs)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string table = Android.Runtime.JNIEnv.GetString(native_table, JniHandleOwnership.DoNotTransfer);
      string whereClause = Android.Runtime.JNIEnv.GetString(native_whereClause, JniHandleOwnership.DoNotTransfer);
      // Wraps the Java List as an IList<IBGWhereArg>; because DoNotTransfer is passed, the wrapper
      // does not take over Java's reference.
      IList<IBGWhereArg> whereArgs = Android.Runtime.JavaList<IBGWhereArg>.FromJniHandle(native_whereArgs, JniHandleOwnership.DoNotTransfer);
      // The int from the managed Delete, which may be an override, is returned directly as the JNI
      // int result.
      int __ret = __this.Delete(table, whereClause, whereArgs);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// JNI signature (String, String, List) returning int. At the Java level the List element type
    /// is erased, so the IBGWhereArg element type exists only on the managed side.
    /// </summary>
    [Register("delete", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)I", "GetDelete_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_Handler")]
    public virtual unsafe int Delete(string table, string whereClause, IList<IBGWhereArg> whereArgs)
    {
      // Each argument becomes a new JNI local reference, and all three are released in finally.
      // Local references pile up until the thread returns to Java, so a managed thread calling
      // this in a loop would otherwise keep growing the local reference table.
      IntPtr native_table = Android.Runtime.JNIEnv.NewString(table);
      IntPtr native_whereClause = Android.Runtime.JNIEnv.NewString(whereClause);
      // Marshals the managed list to a Java List handle for the call.
      IntPtr native_whereArgs = Android.Runtime.JavaList<IBGWhereArg>.ToLocalJniHandle(whereArgs);
      try
      {
        // stackalloc keeps the argument block off the heap. Slot order must match the parameter
        // order in the signature string: table, whereClause and whereArgs go in slots 0, 1 and 2.
        JniArgumentValue* __args = stackalloc JniArgumentValue[3];
        __args[0] = new JniArgumentValue(native_table);
        __args[1] = new JniArgumentValue(native_whereClause);
        __args[2] = new JniArgumentValue(native_whereArgs);
        // The method is resolved by its "name.signature" key. If the key matches no Java method,
        // the lookup fails at run time, not at compile time.
        var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("delete.(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)I", this, __args);
        return __rm;
      }
      finally
      {
        // Runs whether the Java call returns or throws, so the references created above are freed
        // on both paths.
        Android.Runtime.JNIEnv.DeleteLocalRef(native_table);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_whereClause);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_whereArgs);
        // Keeps whereArgs reachable until after the call, so a Java peer behind it is not
        // collected while Java may still use its handle.
        GC.KeepAlive(whereArgs);
      }
    }

    /// <summary>
    /// Connector cache for endTransaction, built lazily like the beginTransaction one.
    /// </summary>
    static Delegate cb_endTransaction;
#pragma warning disable 0169
    /// <summary>
    /// Found by name from the Register attribute on EndTransaction.
    /// </summary>
    static Delegate GetEndTransactionHandler()
    {
      if (cb_endTransaction == null)
        cb_endTransaction = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_EndTransaction);
      return cb_endTransaction;
    }

    /// <summary>
    /// Java-to-managed entry for endTransaction on subclass instances; the only argument besides
    /// the environment is the target object.
    /// </summary>
    static void n_EndTransaction(IntPtr jnienv, IntPtr native__this)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.EndTransaction();
    }
#pragma warning restore 0169

    /// <summary>
    /// Outbound endTransaction, signature "()V".
    /// </summary>
    [Register("endTransaction", "()V", "GetEndTransactionHandler")]
    public virtual unsafe void EndTransaction()
    {
      // Forwards with no arguments. Because of ThresholdType, a subclass calling base reaches the
      // Java implementation and not its own override.
      _members.InstanceMethods.InvokeVirtualVoidMethod("endTransaction.()V", this, null);
    }

    /// <summary>
    /// Connector cache for execSQL(String), a void method with one string parameter, hence
    /// Action&lt;IntPtr, IntPtr, IntPtr&gt;: JNI environment, target and SQL string.
    /// </summary>
    static Delegate cb_execSQL_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetExecSQL_Ljava_lang_String_Handler()
    {
      if (cb_execSQL_Ljava_lang_String_ == null)
        cb_execSQL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ExecSQL_Ljava_lang_String_);
      return cb_execSQL_Ljava_lang_String_;
    }

    /// <summary>
    /// Inbound execSQL: converts the Java SQL string and hands it to the managed virtual method.
    /// </summary>
    static void n_ExecSQL_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_sql)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string sql = Android.Runtime.JNIEnv.GetString(native_sql, JniHandleOwnership.DoNotTransfer);
      __this.ExecSQL(sql);
    }
#pragma warning restore 0169

    /// <summary>
    /// Outbound execSQL. It takes no argument list, so any values the SQL needs must already be
    /// part of the string.
    /// </summary>
    [Register("execSQL", "(Ljava/lang/String;)V", "GetExecSQL_Ljava_lang_String_Handler")]
    public virtual unsafe void ExecSQL(string sql)
    {
      // The only local reference this call creates; it is released in finally.
      IntPtr native_sql = Android.Runtime.JNIEnv.NewString(sql);
      try
      {
        // One slot for the single parameter.
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        __args[0] = new JniArgumentValue(native_sql);
        _members.InstanceMethods.InvokeVirtualVoidMethod("execSQL.(Ljava/lang/String;)V", this, __args);
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_sql);
      }
    }

    /// <summary>
    /// Connector cache for insert(String, String, IBGContentValues). The Java return type is long
    /// (J), which the delegate type matches.
    /// </summary>
    static Delegate cb_insert_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_;
#pragma warning disable 0169
    static Delegate GetInsert_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Handler()
    {
      if (cb_insert_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_ == null)
        cb_insert_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, long>)n_Insert_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_);
      return cb_insert_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_;
    }

    /// <summary>
    /// Inbound insert. values is looked up as a managed wrapper instead of being converted, so the
    /// override receives an IBGContentValues bound to the same Java object.
    /// </summary>
    static long n_Insert_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_(IntPtr jnienv, IntPtr native__this, IntPtr native_table, IntPtr native_nullColumnHack, IntPtr native_values)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string table = Android.Runtime.JNIEnv.GetString(native_table, JniHandleOwnership.DoNotTransfer);
      string nullColumnHack = Android.Runtime.JNIEnv.GetString(native_nullColumnHack, JniHandleOwnership.DoNotTransfer);
      // DoNotTransfer: the wrapper must not take ownership of a reference Java still holds for
      // this call.
      Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues values = Java.Lang.Object.GetObject<Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues>(native_values, JniHandleOwnership.DoNotTransfer);
      long __ret = __this.Insert(table, nullColumnHack, values);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// The JNI signature spells IBGContentValues by its Java class path, and it must stay in step
    /// with the key passed to InvokeVirtualInt64Method below.
    /// </summary>
    [Register("insert", "(Ljava/lang/String;Ljava/lang/String;Lcom/dravavex/library/internal/storage/cache/dbv2/IBGContentValues;)J", "GetInsert_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Handler")]
    public virtual unsafe long Insert(string table, string nullColumnHack, Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues values)
    {
      // Only the two strings get new local references. values reuses its wrapper's existing
      // handle, so there is nothing of its own to delete.
      IntPtr native_table = Android.Runtime.JNIEnv.NewString(table);
      IntPtr native_nullColumnHack = Android.Runtime.JNIEnv.NewString(nullColumnHack);
      try
      {
        JniArgumentValue* __args = stackalloc JniArgumentValue[3];
        __args[0] = new JniArgumentValue(native_table);
        __args[1] = new JniArgumentValue(native_nullColumnHack);
        // A null values is sent as IntPtr.Zero, which Java receives as null. Otherwise the cast to
        // Java.Lang.Object exposes the handle of the existing peer.
        __args[2] = new JniArgumentValue(values == null ? IntPtr.Zero : ((Java.Lang.Object)values).Handle);
        // The 64-bit result from Java is returned unchanged.
        var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("insert.(Ljava/lang/String;Ljava/lang/String;Lcom/dravavex/library/internal/storage/cache/dbv2/IBGContentValues;)J", this, __args);
        return __rm;
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_table);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_nullColumnHack);
        // Keeps the values wrapper alive through the call. Its handle was passed without a new
        // reference, so collecting the wrapper early could invalidate that handle.
        GC.KeepAlive(values);
      }
    }

    /// <summary>
    /// Connector cache for insertWithOnConflict. It has the same three-argument shape and long
    /// result as insert and differs only in the Java method it is registered for.
    /// </summary>
    static Delegate cb_insertWithOnConflict_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_;
#pragma warning disable 0169
    static Delegate GetInsertWithOnConflict_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Handler()
    {
      if (cb_insertWithOnConflict_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_ == null)
        cb_insertWithOnConflict_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, long>)n_InsertWithOnConflict_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_);
      return cb_insertWithOnConflict_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_;
    }

    /// <summary>
    /// Inbound insertWithOnConflict, marshalling tableName, nullColumnHack and values the same way
    /// the insert handler does.
    /// </summary>
    static long n_InsertWithOnConflict_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_(IntPtr jnienv, IntPtr native__this, IntPtr native_tableName, IntPtr native_nullColumnHack, IntPtr native_values)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string tableName = Android.Runtime.JNIEnv.GetString(native_tableName, JniHandleOwnership.DoNotTransfer);
      string nullColumnHack = Android.Runtime.JNIEnv.GetString(native_nullColumnHack, JniHandleOwnership.DoNotTransfer);
      Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues values = Java.Lang.Object.GetObject<Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues>(native_values, JniHandleOwnership.DoNotTransfer);
      long __ret = __this.InsertWithOnConflict(tableName, nullColumnHack, values);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// Outbound insertWithOnConflict. The name in the key selects a different Java method from
    /// insert even though the two signatures match.
    /// </summary>
    [Register("insertWithOnConflict", "(Ljava/lang/String;Ljava/lang/String;Lcom/dravavex/library/internal/storage/cache/dbv2/IBGContentValues;)J", "GetInsertWithOnConflict_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Handler")]
    public virtual unsafe long InsertWithOnConflict(string tableName, string nullColumnHack, Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues values)
    {
      // Local references for both strings, freed in finally.
      IntPtr native_tableName = Android.Runtime.JNIEnv.NewString(tableName);
      IntPtr native_nullColumnHack = Android.Runtime.JNIEnv.NewString(nullColumnHack);
      try
      {
        JniArgumentValue* __args = stackalloc JniArgumentValue[3];
        __args[0] = new JniArgumentValue(native_tableName);
        __args[1] = new JniArgumentValue(native_nullColumnHack);
        // Same null handling as Insert: a null values becomes a Java null.
        __args[2] = new JniArgumentValue(values == null ? IntPtr.Zero : ((Java.Lang.Object)values).Handle);
        var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("insertWithOnConflict.(Ljava/lang/String;Ljava/lang/String;Lcom/dravavex/library/internal/storage/cache/dbv2/IBGContentValues;)J", this, __args);
        return __rm;
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_tableName);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_nullColumnHack);
        // Makes sure the values wrapper outlives the call.
        GC.KeepAlive(values);
      }
    }

    /// <summary>
    /// Connector cache for insertWithOnConflictReplace, again (String, String, IBGContentValues)
    /// returning long.
    /// </summary>
    static Delegate cb_insertWithOnConflictReplace_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_;
#pragma warning disable 0169
    static Delegate GetInsertWithOnConflictReplace_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Handler()
    {
      if (cb_insertWithOnConflictReplace_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_ == null)
        cb_insertWithOnConflictReplace_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, long>)n_InsertWithOnConflictReplace_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_);
      return cb_insertWithOnConflictReplace_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_;
    }

    /// <summary>
    /// Inbound insertWithOnConflictReplace; the Java references are borrowed, not owned.
    /// </summary>
    static long n_InsertWithOnConflictReplace_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_(IntPtr jnienv, IntPtr native__this, IntPtr native_tableName, IntPtr native_nullColumnHack, IntPtr native_values)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string tableName = Android.Runtime.JNIEnv.GetString(native_tableName, JniHandleOwnership.DoNotTransfer);
      string nullColumnHack = Android.Runtime.JNIEnv.GetString(native_nullColumnHack, JniHandleOwnership.DoNotTransfer);
      Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues values = Java.Lang.Object.GetObject<Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues>(native_values, JniHandleOwnership.DoNotTransfer);
      long __ret = __this.InsertWithOnConflictReplace(tableName, nullColumnHack, values);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// Outbound insertWithOnConflictReplace, keyed by its own method name over the same signature
    /// as insert.
    /// </summary>
    [Register("insertWithOnConflictReplace", "(Ljava/lang/String;Ljava/lang/String;Lcom/dravavex/library/internal/storage/cache/dbv2/IBGContentValues;)J", "GetInsertWithOnConflictReplace_Ljava_lang_String_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Handler")]
    public virtual unsafe long InsertWithOnConflictReplace(string tableName, string nullColumnHack, Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues values)
    {
      IntPtr native_tableName = Android.Runtime.JNIEnv.NewString(tableName);
      IntPtr native_nullColumnHack = Android.Runtime.JNIEnv.NewString(nullColumnHack);
      try
      {
        JniArgumentValue* __args = stackalloc JniArgumentValue[3];
        __args[0] = new JniArgumentValue(native_tableName);
        __args[1] = new JniArgumentValue(native_nullColumnHack);
        // values is passed by its existing handle, or as zero when null.
        __args[2] = new JniArgumentValue(values == null ? IntPtr.Zero : ((Java.Lang.Object)values).Handle);
        var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("insertWithOnConflictReplace.(Ljava/lang/String;Ljava/lang/String;Lcom/dravavex/library/internal/storage/cache/dbv2/IBGContentValues;)J", this, __args);
        return __rm;
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_tableName);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_nullColumnHack);
        // Keeps values reachable until Java has returned.
        GC.KeepAlive(values);
      }
    }

    /// <summary>
    /// Connector cache for the seven-argument query overload. It returns an IBGCursor object
    /// handle, so the last delegate type argument is IntPtr.
    /// </summary>
    static Delegate cb_query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetQuery_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
    {
      if (cb_query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
        cb_query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
      return cb_query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
    }

    /// <summary>
    /// Inbound seven-argument query: rebuilds every argument, calls the managed Query and gives
    /// Java back a local reference to the resulting cursor.
    /// </summary>
    static IntPtr n_Query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_table, IntPtr native_columns, IntPtr native_selection, IntPtr native_selectionArgs, IntPtr native_groupBy, IntPtr native_having, IntPtr native_orderBy)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string table = Android.Runtime.JNIEnv.GetString(native_table, JniHandleOwnership.DoNotTransfer);
      // The Java String[] becomes a managed string[] copy. Changes the override makes to it reach
      // Java only through the copy back below.
      string[] columns = (string[])Android.Runtime.JNIEnv.GetArray(native_columns, JniHandleOwnership.DoNotTransfer, typeof(string));
      string selection = Android.Runtime.JNIEnv.GetString(native_selection, JniHandleOwnership.DoNotTransfer);
      // selectionArgs arrives as a managed view of the Java List.
      IList<IBGWhereArg> selectionArgs = Android.Runtime.JavaList<IBGWhereArg>.FromJniHandle(native_selectionArgs, JniHandleOwnership.DoNotTransfer);
      string groupBy = Android.Runtime.JNIEnv.GetString(native_groupBy, JniHandleOwnership.DoNotTransfer);
      string having = Android.Runtime.JNIEnv.GetString(native_having, JniHandleOwnership.DoNotTransfer);
      string orderBy = Android.Runtime.JNIEnv.GetString(native_orderBy, JniHandleOwnership.DoNotTransfer);
      // ToLocalJniHandle produces a new local reference to the cursor's Java object, which Java
      // takes as the method's return value.
      IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.Query(table, columns, selection, selectionArgs, groupBy, having, orderBy));
      // Copies the managed columns back into the Java array so the Java caller sees any element
      // the override changed. This is skipped when columns is null.
      if (columns != null)
        Android.Runtime.JNIEnv.CopyArray(columns, native_columns);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// Signature (String, String[], String, List, String, String, String) returning IBGCursor; this
    /// is the overload without limit.
    /// </summary>
    [Register("query", "(Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/dravavex/library/internal/storage/cache/dbv2/IBGCursor;", "GetQuery_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
    public virtual unsafe Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGCursor Query(string table, string[] columns, string selection, IList<IBGWhereArg> selectionArgs, string groupBy, string having, string orderBy)
    {
      IntPtr native_table = Android.Runtime.JNIEnv.NewString(table);
      // Copies the managed array into a new Java String[]. The copy back in finally brings any
      // element Java changed back into columns.
      IntPtr native_columns = Android.Runtime.JNIEnv.NewArray(columns);
      IntPtr native_selection = Android.Runtime.JNIEnv.NewString(selection);
      // Each remaining argument also gets its own local reference, and each one is freed in
      // finally.
      IntPtr native_selectionArgs = Android.Runtime.JavaList<IBGWhereArg>.ToLocalJniHandle(selectionArgs);
      IntPtr native_groupBy = Android.Runtime.JNIEnv.NewString(groupBy);
      IntPtr native_having = Android.Runtime.JNIEnv.NewString(having);
      IntPtr native_orderBy = Android.Runtime.JNIEnv.NewString(orderBy);
      try
      {
        // Seven slots in signature order: table, columns, selection, selectionArgs, groupBy,
        // having, orderBy.
        JniArgumentValue* __args = stackalloc JniArgumentValue[7];
        __args[0] = new JniArgumentValue(native_table);
        __args[1] = new JniArgumentValue(native_columns);
        __args[2] = new JniArgumentValue(native_selection);
        __args[3] = new JniArgumentValue(native_selectionArgs);
        __args[4] = new JniArgumentValue(native_groupBy);
        __args[5] = new JniArgumentValue(native_having);
        __args[6] = new JniArgumentValue(native_orderBy);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("query.(Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/dravavex/library/internal/storage/cache/dbv2/IBGCursor;", this, __args);
        // TransferLocalRef lets the cursor wrapper take over the local reference Java returned, so
        // it is not deleted here along with the argument references.
        return Java.Lang.Object.GetObject<Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGCursor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_table);
        // The columns reference is deleted only inside this check, together with the copy back.
        // When columns is null there is no managed array to copy into.
        if (columns != null)
        {
          Android.Runtime.JNIEnv.CopyArray(native_columns, columns);
          Android.Runtime.JNIEnv.DeleteLocalRef(native_columns);
        }
        Android.Runtime.JNIEnv.DeleteLocalRef(native_selection);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_selectionArgs);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_groupBy);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_having);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_orderBy);
        // Keeps the managed array and list reachable until all JNI work, including the copy back,
        // is done.
        GC.KeepAlive(columns);
        GC.KeepAlive(selectionArgs);
      }
    }

    /// <summary>
    /// Connector cache for the eight-argument query overload that adds limit.
    /// </summary>
    static Delegate cb_query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetQuery_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
    {
      if (cb_query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
        cb_query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
      return cb_query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
    }

    /// <summary>
    /// Inbound eight-argument query: the same steps as the seven-argument handler, plus the limit
    /// string.
    /// </summary>
    static IntPtr n_Query_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_table, IntPtr native_columns, IntPtr native_selection, IntPtr native_selectionArgs, IntPtr native_groupBy, IntPtr native_having, IntPtr native_orderBy, IntPtr native_limit)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string table = Android.Runtime.JNIEnv.GetString(native_table, JniHandleOwnership.DoNotTransfer);
      string[] columns = (string[])Android.Runtime.JNIEnv.GetArray(native_columns, JniHandleOwnership.DoNotTransfer, typeof(string));
      string selection = Android.Runtime.JNIEnv.GetString(native_selection, JniHandleOwnership.DoNotTransfer);
      IList<IBGWhereArg> selectionArgs = Android.Runtime.JavaList<IBGWhereArg>.FromJniHandle(native_selectionArgs, JniHandleOwnership.DoNotTransfer);
      string groupBy = Android.Runtime.JNIEnv.GetString(native_groupBy, JniHandleOwnership.DoNotTransfer);
      string having = Android.Runtime.JNIEnv.GetString(native_having, JniHandleOwnership.DoNotTransfer);
      string orderBy = Android.Runtime.JNIEnv.GetString(native_orderBy, JniHandleOwnership.DoNotTransfer);
      string limit = Android.Runtime.JNIEnv.GetString(native_limit, JniHandleOwnership.DoNotTransfer);
      // The eight arguments select the managed Query overload that takes limit. A subclass must
      // override that overload to intercept this Java call.
      IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.Query(table, columns, selection, selectionArgs, groupBy, having, orderBy, limit));
      // Copies columns back, as the seven-argument handler does.
      if (columns != null)
        Android.Runtime.JNIEnv.CopyArray(columns, native_columns);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// Same signature as the other query with one more String, limit, before the return type. Java
    /// picks the overload by this full signature, not by name.
    /// </summary>
    [Register("query", "(Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/dravavex/library/internal/storage/cache/dbv2/IBGCursor;", "GetQuery_Ljava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
    public virtual unsafe Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGCursor Query(string table, string[] columns, string selection, IList<IBGWhereArg> selectionArgs, string groupBy, string having, string orderBy, string limit)
    {
      IntPtr native_table = Android.Runtime.JNIEnv.NewString(table);
      // columns and selectionArgs are the only non-string arguments; the rest are converted with
      // NewString.
      IntPtr native_columns = Android.Runtime.JNIEnv.NewArray(columns);
      IntPtr native_selection = Android.Runtime.JNIEnv.NewString(selection);
      IntPtr native_selectionArgs = Android.Runtime.JavaList<IBGWhereArg>.ToLocalJniHandle(selectionArgs);
      IntPtr native_groupBy = Android.Runtime.JNIEnv.NewString(groupBy);
      IntPtr native_having = Android.Runtime.JNIEnv.NewString(having);
      IntPtr native_orderBy = Android.Runtime.JNIEnv.NewString(orderBy);
      // limit is passed to Java as a string, not as a number.
      IntPtr native_limit = Android.Runtime.JNIEnv.NewString(limit);
      try
      {
        // Eight slots, with limit last in slot 7.
        JniArgumentValue* __args = stackalloc JniArgumentValue[8];
        __args[0] = new JniArgumentValue(native_table);
        __args[1] = new JniArgumentValue(native_columns);
        __args[2] = new JniArgumentValue(native_selection);
        __args[3] = new JniArgumentValue(native_selectionArgs);
        __args[4] = new JniArgumentValue(native_groupBy);
        __args[5] = new JniArgumentValue(native_having);
        __args[6] = new JniArgumentValue(native_orderBy);
        __args[7] = new JniArgumentValue(native_limit);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("query.(Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/dravavex/library/internal/storage/cache/dbv2/IBGCursor;", this, __args);
        // The returned cursor wrapper owns its local reference.
        return Java.Lang.Object.GetObject<Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGCursor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_table);
        // Copies back and then deletes, only for a non-null columns array.
        if (columns != null)
        {
          Android.Runtime.JNIEnv.CopyArray(native_columns, columns);
          Android.Runtime.JNIEnv.DeleteLocalRef(native_columns);
        }
        Android.Runtime.JNIEnv.DeleteLocalRef(native_selection);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_selectionArgs);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_groupBy);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_having);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_orderBy);
        // Freed along with the other string arguments.
        Android.Runtime.JNIEnv.DeleteLocalRef(native_limit);
        GC.KeepAlive(columns);
        // Keeps the array and list reachable up to this point.
        GC.KeepAlive(selectionArgs);
      }
    }

    /// <summary>
    /// Connector cache for queryNumEntries(String) returning long.
    /// </summary>
    static Delegate cb_queryNumEntries_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetQueryNumEntries_Ljava_lang_String_Handler()
    {
      if (cb_queryNumEntries_Ljava_lang_String_ == null)
        cb_queryNumEntries_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, long>)n_QueryNumEntries_Ljava_lang_String_);
      return cb_queryNumEntries_Ljava_lang_String_;
    }

    /// <summary>
    /// Inbound queryNumEntries: passes the table name to the managed method and returns its long
    /// result.
    /// </summary>
    static long n_QueryNumEntries_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_tableName)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string tableName = Android.Runtime.JNIEnv.GetString(native_tableName, JniHandleOwnership.DoNotTransfer);
      long __ret = __this.QueryNumEntries(tableName);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// Outbound queryNumEntries with signature (String) returning long.
    /// </summary>
    [Register("queryNumEntries", "(Ljava/lang/String;)J", "GetQueryNumEntries_Ljava_lang_String_Handler")]
    public virtual unsafe long QueryNumEntries(string tableName)
    {
      // The table name's local reference is released in finally, even when Java throws.
      IntPtr native_tableName = Android.Runtime.JNIEnv.NewString(tableName);
      try
      {
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        __args[0] = new JniArgumentValue(native_tableName);
        // The Java long result is returned unchanged.
        var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("queryNumEntries.(Ljava/lang/String;)J", this, __args);
        return __rm;
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_tableName);
      }
    }

    /// <summary>
    /// Connector cache for rawQuery(String, List) returning IBGCursor.
    /// </summary>
    static Delegate cb_rawQuery_Ljava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
    static Delegate GetRawQuery_Ljava_lang_String_Ljava_util_List_Handler()
    {
      if (cb_rawQuery_Ljava_lang_String_Ljava_util_List_ == null)
        cb_rawQuery_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_RawQuery_Ljava_lang_String_Ljava_util_List_);
      return cb_rawQuery_Ljava_lang_String_Ljava_util_List_;
    }

    /// <summary>
    /// Inbound rawQuery: converts the SQL string and the argument list, then returns a local
    /// reference to the Java object of the managed result.
    /// </summary>
    static IntPtr n_RawQuery_Ljava_lang_String_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_sql, IntPtr native_selectionArgs)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string sql = Android.Runtime.JNIEnv.GetString(native_sql, JniHandleOwnership.DoNotTransfer);
      IList<IBGWhereArg> selectionArgs = Android.Runtime.JavaList<IBGWhereArg>.FromJniHandle(native_selectionArgs, JniHandleOwnership.DoNotTransfer);
      IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.RawQuery(sql, selectionArgs));
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// Outbound rawQuery. Unlike execSQL, values can be passed separately from the SQL text as
    /// IBGWhereArg items.
    /// </summary>
    [Register("rawQuery", "(Ljava/lang/String;Ljava/util/List;)Lcom/dravavex/library/internal/storage/cache/dbv2/IBGCursor;", "GetRawQuery_Ljava_lang_String_Ljava_util_List_Handler")]
    public virtual unsafe Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGCursor RawQuery(string sql, IList<IBGWhereArg> selectionArgs)
    {
      IntPtr native_sql = Android.Runtime.JNIEnv.NewString(sql);
      // The argument list becomes a Java List handle, which is deleted in finally together with
      // the SQL string.
      IntPtr native_selectionArgs = Android.Runtime.JavaList<IBGWhereArg>.ToLocalJniHandle(selectionArgs);
      try
      {
        JniArgumentValue* __args = stackalloc JniArgumentValue[2];
        __args[0] = new JniArgumentValue(native_sql);
        __args[1] = new JniArgumentValue(native_selectionArgs);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("rawQuery.(Ljava/lang/String;Ljava/util/List;)Lcom/dravavex/library/internal/storage/cache/dbv2/IBGCursor;", this, __args);
        // The cursor wrapper takes over the returned local reference.
        return Java.Lang.Object.GetObject<Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGCursor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_sql);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_selectionArgs);
        // Keeps selectionArgs reachable during the call.
        GC.KeepAlive(selectionArgs);
      }
    }

    /// <summary>
    /// Connector cache for setTransactionSuccessful.
    /// </summary>
    static Delegate cb_setTransactionSuccessful;
#pragma warning disable 0169
    static Delegate GetSetTransactionSuccessfulHandler()
    {
      if (cb_setTransactionSuccessful == null)
        cb_setTransactionSuccessful = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_SetTransactionSuccessful);
      return cb_setTransactionSuccessful;
    }

    /// <summary>
    /// Inbound setTransactionSuccessful for subclass instances.
    /// </summary>
    static void n_SetTransactionSuccessful(IntPtr jnienv, IntPtr native__this)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.SetTransactionSuccessful();
    }
#pragma warning restore 0169

    /// <summary>
    /// Outbound setTransactionSuccessful, "()V".
    /// </summary>
    [Register("setTransactionSuccessful", "()V", "GetSetTransactionSuccessfulHandler")]
    public virtual unsafe void SetTransactionSuccessful()
    {
      // No arguments, so there are no local references to free and no finally block.
      _members.InstanceMethods.InvokeVirtualVoidMethod("setTransactionSuccessful.()V", this, null);
    }


    /// <summary>
    /// Static, so it has no connector and cannot be overridden; the call goes straight to the Java
    /// static method.
    /// </summary>
    [Register("tearDown", "()V", "")]
    public static unsafe void TearDown()
    {
      // Goes through StaticMethods with no target object and no arguments.
      _members.StaticMethods.InvokeVoidMethod("tearDown.()V", null);
    }

    /// <summary>
    /// Connector cache for update(String, IBGContentValues, String, List) returning int.
    /// </summary>
    static Delegate cb_update_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Ljava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
    static Delegate GetUpdate_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Ljava_lang_String_Ljava_util_List_Handler()
    {
      if (cb_update_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Ljava_lang_String_Ljava_util_List_ == null)
        cb_update_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Ljava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>)n_Update_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Ljava_lang_String_Ljava_util_List_);
      return cb_update_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Ljava_lang_String_Ljava_util_List_;
    }

    /// <summary>
    /// Inbound update with four arguments: values is wrapped as a managed IBGContentValues and
    /// whereArgs as a list view.
    /// </summary>
    static int n_Update_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Ljava_lang_String_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_table, IntPtr native_values, IntPtr native_whereClause, IntPtr native_whereArgs)
    {
      IBGDbManager __this = Java.Lang.Object.GetObject<IBGDbManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string table = Android.Runtime.JNIEnv.GetString(native_table, JniHandleOwnership.DoNotTransfer);
      Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues values = Java.Lang.Object.GetObject<Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues>(native_values, JniHandleOwnership.DoNotTransfer);
      string whereClause = Android.Runtime.JNIEnv.GetString(native_whereClause, JniHandleOwnership.DoNotTransfer);
      IList<IBGWhereArg> whereArgs = Android.Runtime.JavaList<IBGWhereArg>.FromJniHandle(native_whereArgs, JniHandleOwnership.DoNotTransfer);
      // The managed result goes back to Java as the JNI int.
      int __ret = __this.Update(table, values, whereClause, whereArgs);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// Parameter order is table, values, whereClause, whereArgs. values comes second here, whereas
    /// in the insert methods it comes last.
    /// </summary>
    [Register("update", "(Ljava/lang/String;Lcom/dravavex/library/internal/storage/cache/dbv2/IBGContentValues;Ljava/lang/String;Ljava/util/List;)I", "GetUpdate_Ljava_lang_String_Lcom_dravavex_library_internal_storage_cache_dbv2_IBGContentValues_Ljava_lang_String_Ljava_util_List_Handler")]
    public virtual unsafe int Update(string table, Com.Dravavex.Library.Internal.Storage.Cache.Dbv2.IBGContentValues values, string whereClause, IList<IBGWhereArg> whereArgs)
    {
      // Three new local references are created; values reuses its wrapper's handle and gets none.
      IntPtr native_table = Android.Runtime.JNIEnv.NewString(table);
      IntPtr native_whereClause = Android.Runtime.JNIEnv.NewString(whereClause);
      IntPtr native_whereArgs = Android.Runtime.JavaList<IBGWhereArg>.ToLocalJniHandle(whereArgs);
      try
      {
        // Four slots in signature order, with values in slot 1.
        JniArgumentValue* __args = stackalloc JniArgumentValue[4];
        __args[0] = new JniArgumentValue(native_table);
        // A null values becomes a Java null.
        __args[1] = new JniArgumentValue(values == null ? IntPtr.Zero : ((Java.Lang.Object)values).Handle);
        __args[2] = new JniArgumentValue(native_whereClause);
        __args[3] = new JniArgumentValue(native_whereArgs);
        var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("update.(Ljava/lang/String;Lcom/dravavex/library/internal/storage/cache/dbv2/IBGContentValues;Ljava/lang/String;Ljava/util/List;)I", this, __args);
        return __rm;
      }
      finally
      {
        Android.Runtime.JNIEnv.DeleteLocalRef(native_table);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_whereClause);
        Android.Runtime.JNIEnv.DeleteLocalRef(native_whereArgs);
        GC.KeepAlive(values);
        // Keeps both values and whereArgs reachable until the Java call and the reference cleanup
        // are finished.
        GC.KeepAlive(whereArgs);
      }
    }
  }
}
