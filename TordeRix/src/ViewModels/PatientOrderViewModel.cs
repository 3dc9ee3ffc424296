/*
 * Backs the patient order page: it keeps a fixed catalog of lab, radiology and nursing orders,
 * stores the orders picked for the current patient through App.Database, and shows them as
 * category groups in OrderGroupSubmitList. Orders arrive from the autocomplete pick or from a list
 * passed to a constructor, and leave through RemoveOrder or FinalSubmit. Each change ends by
 * reading the patient's orders back, grouping them with GetOrderGroupData and assigning a new
 * OrderGroupSubmitList. Work started off the main thread hands that rebuild back through
 * Device.BeginInvokeOnMainThread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using static TordeRix.Views.PatientOrderPage;
using TordeRix.Models;
using TordeRix.Views;
using TordeRix.Global;
using TordeRix.Popups;

namespace TordeRix.ViewModels
{
    public class PatientOrderViewModel : BaseViewModel
    {
        public Command GotoRoomsCommand { get; set; }
        private string title;
        /// <summary>
        /// Label for the category last chosen; it starts at Labs and changes only through the
        /// category commands and the constructors, never from what the grouped list contains.
        /// </summary>
        private string selectedCategory = "Labs:";

        /// <summary>
        /// The patient whose orders are read and written; every database call in this class uses
        /// its PatientId, so it must be set before any command or add/remove runs.
        /// </summary>
        public Patient patient { get; set; }
        public string PageTitle
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public string SelectedCategory
        {
            get => selectedCategory;
            set => SetProperty(ref selectedCategory, value);
        }

        /// <summary>
        /// Grouped view of the patient's stored orders, one OrderGroupData per category present. It
        /// stays null until a constructor's main-thread load finishes, and each refresh assigns a
        /// new collection rather than editing the current one.
        /// </summary>
        private ObservableCollection<OrderGroupData> orderGroupSubmitList;
        public ObservableCollection<OrderGroupData> OrderGroupSubmitList
        {
            get { return orderGroupSubmitList; }
            set { SetProperty(ref orderGroupSubmitList, value); }
        }

        /// <summary>
        /// Filled by BindOrderList with catalog entries of one category each, not with the
        /// patient's stored orders; the radiology and nursing lists below work the same way.
        /// </summary>
        private ObservableCollection<PatientOrders> labsWisePatientOrder;
        public ObservableCollection<PatientOrders> LabsWisePatientOrder
        {
            get { return labsWisePatientOrder; }
            set
            {
                labsWisePatientOrder = value;
                OnPropertyChanged("LabsWisePatientOrder");
            }
        }

        private ObservableCollection<PatientOrders> radiologyPatientOrder;
        public ObservableCollection<PatientOrders> RadiologyPatientOrder
        {
            get { return radiologyPatientOrder; }
            set
            {
                radiologyPatientOrder = value;
                OnPropertyChanged("RadiologyPatientOrder");
            }
        }
        private ObservableCollection<PatientOrders> naursingPatientOrder;
        public ObservableCollection<PatientOrders> NaursingPatientOrder
        {
            get { return naursingPatientOrder; }
            set
            {
                naursingPatientOrder = value;
                OnPropertyChanged("NaursingPatientOrder");
            }
        }
        /// <summary>
        /// The full catalog built by GetOrderList. Its setter raises no change notification, so
        /// after replacing it BindOrderList must run again to refresh the three per-category lists.
        /// </summary>
        private ObservableCollection<PatientOrders> orderList;
        public ObservableCollection<PatientOrders> OrderList
        {
            get { return orderList; }
            set
            {
                orderList = value;
            }
        }
        private ObservableCollection<PatientOrders> order = new ObservableCollection<PatientOrders>();
        public ObservableCollection<PatientOrders> Order
        {
            get { return order; }
            set { SetProperty(ref order, value); }
        }
        /// <summary>
        /// Text of the autocomplete box; cleared after an order is added, whether from a pick or
        /// from the list given to the constructor.
        /// </summary>
        private string autoCompleteText;
        public string AutoCompleteText
        {
            get { return autoCompleteText; }
            set
            {
                SetProperty(ref autoCompleteText, value);
            }
        }

        /// <summary>
        /// SubmitOrderList refreshes the groups and opens the confirmation popup;
        /// FinalSubmitOrderList clears all of the patient's stored orders and closes it.
        /// </summary>
        public Command SubmitOrderList { get; set; }
        public Command FinalSubmitOrderList { get; set; }
        public Command RadiologyCategoryOrder { get; set; }
        public Command NursingCategoryOrder { get; set; }

        public Command GotoSearchCommand { get; private set; }
        /// <summary>
        /// Each read of this property returns a new Command. Its parameter is the order to delete;
        /// anything that is not a PatientOrders reaches RemoveOrders as null.
        /// </summary>
        public ICommand RemoveOrder
        {
            get
            {
                return new Command((e) =>
                {
                    PatientOrders order = e as PatientOrders;
                    RemoveOrders(order);
                });
            }
        }

        PatientOrders selectedAutoCompleteOrder;
        /// <summary>
        /// Assigning an order here stores it at once, because AddOrdertoList runs whenever
        /// SetProperty returns true.
        /// </summary>
        public PatientOrders SelectedAutoCompleteOrder
        {
            get { return selectedAutoCompleteOrder; }
            set
            {
                if(SetProperty(ref selectedAutoCompleteOrder, value))
                {
                    AddOrdertoList(value);
                }
            }
        }

        /// <summary>
        /// Stores one picked order for the patient and refreshes the grouped list. The work runs on
        /// a thread-pool task that is not awaited, so the method returns before the insert happens.
        /// The passed object itself is given the patient's id, so the caller's instance carries it
        /// afterwards.
        /// </summary>
        public void AddOrdertoList(object obj) 
        {
            var order = obj as PatientOrders;
            // Nothing is stored while the grouped list is still null, that is before the initial
            // load finishes, or when obj is not a PatientOrders.
            if(OrderGroupSubmitList != null && order != null)
            {
                Task.Run(async () => 
                {
                    order.PatientId = patient.PatientId;
                    if (order.Category == (int)CategoryCode.Labs)
                        order.Category = (int)CategoryCode.Labs;
                    else if (order.Category == (int)CategoryCode.Radiology)
                        order.Category = (int)CategoryCode.Radiology;
                    else if (order.Category == (int)CategoryCode.Nursing)
                        order.Category = (int)CategoryCode.Nursing;
                    await App.Database.InsertPatientOrderAsync(order);
                    await Task.Delay(1000);
                    // After the insert and a one-second pause, the reload is posted to the main
                    // thread, where the bound list is replaced and the autocomplete text cleared.
                    Device.BeginInvokeOnMainThread(async () => 
                    {
                        var patientOrder = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
                        var data = GetOrderGroupData(patientOrder);
                        OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(data);
                        AutoCompleteText = string.Empty;
                    });
                });
            }                
        }

        /// <summary>
        /// Deletes one order and rebuilds the grouped list. As in adding, the list is rebuilt on
        /// the main thread.
        /// </summary>
        public void RemoveOrders(PatientOrders order)
        {
            Task.Run(async () =>
            {
                order.PatientId = patient.PatientId;

                if (order.Category == (int)CategoryCode.Labs)
                    order.Category = (int)CategoryCode.Labs;
                else if (order.Category == (int)CategoryCode.Radiology)
                    order.Category = (int)CategoryCode.Radiology;
                else if (order.Category == (int)CategoryCode.Nursing)
                    order.Category = (int)CategoryCode.Nursing;
                await App.Database.DeletePatientOrderAsync(order);

                // Unlike adding, there is no pause here and AutoCompleteText is left as it is; the
                // reload still reads every stored order for the patient.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var patientOrder = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
                    var data = GetOrderGroupData(patientOrder);
                    OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(data);
                });
            });

        }

        /// <summary>
        /// One displayed group: Category holds the title text such as "Labs :", height is the room
        /// its rows take at 38 per order, and patientOrders holds copies of the stored orders.
        /// </summary>
        public class OrderGroupData
        {
            public string Category { get; set; }
            public double height { get; set; }
            public ObservableCollection<PatientOrders> patientOrders { get; set; }
        }
        /// <summary>
        /// Turns a flat list of stored orders into display groups, one per distinct Category value,
        /// in ascending numeric order of that value. An empty list gives an empty result. For
        /// example, three lab orders and one nursing order give a lab group of height 114 and a
        /// nursing group of height 38.
        /// </summary>
        public List<OrderGroupData> GetOrderGroupData(List<PatientOrders> patientOrders)
        {
            List<OrderGroupData> orderGroupData = null;
            string title = string.Empty;

            orderGroupData = new List<OrderGroupData>();
            var groupData = patientOrders.GroupBy(x => x.Category).OrderBy(x => x.Key);
            foreach (var returnService in groupData)
            {
                double orderContenHeight = 0;
                var category = returnService.Key.ToString();

                // The title is found by comparing the key as text with each CategoryCode number as
                // text; a category outside these three keeps the title of the group before it, or
                // an empty title if it is the first group.
                if (category == ((int)CategoryCode.Labs).ToString())
                {
                    title = "Labs :";
                }
                else if (category == ((int)CategoryCode.Radiology).ToString())
                {
                    title = "Radiology :";
                }
                else if (category == ((int)CategoryCode.Nursing).ToString())
                {
                    title = "Nursing :";
                }

                ObservableCollection<PatientOrders> ordersCollection = new ObservableCollection<PatientOrders>();
                foreach (var innerOrders in returnService)
                {
                    // Each order adds a fixed 38 to its group's height.
                    orderContenHeight += 38;

                    // The copy carries only ID, OrderName, PatientId and Category; any other field
                    // of the stored order is not carried into the group.
                    ordersCollection.Add(new PatientOrders
                    {
                        ID = innerOrders.ID,
                        OrderName = innerOrders.OrderName,
                        PatientId = innerOrders.PatientId,
                        Category = innerOrders.Category,
                    });
                }

                // A group is added only for a key that GroupBy produced, so every group holds at
                // least one order.
                orderGroupData.Add(new OrderGroupData
                {
                    patientOrders = ordersCollection,
                    Category = title,
                    height = orderContenHeight
                });
            }
            return orderGroupData;
        }
        /// <summary>
        /// Splits the catalog in orderList into the three category lists, each keeping catalog
        /// order. It reads the field directly, so GetOrderList must have run first; each property
        /// is assigned twice, first empty and then filled, and each assignment raises a change
        /// notification.
        /// </summary>
        public void BindOrderList()
        {
            LabsWisePatientOrder = new ObservableCollection<PatientOrders>();
            var labList = orderList.ToList().FindAll(x => x.Category == (int)CategoryCode.Labs);
            LabsWisePatientOrder = new ObservableCollection<PatientOrders>(labList);

            RadiologyPatientOrder = new ObservableCollection<PatientOrders>();
            var radiologyList = orderList.ToList().FindAll(x => x.Category == (int)CategoryCode.Radiology);
            RadiologyPatientOrder = new ObservableCollection<PatientOrders>(radiologyList);

            NaursingPatientOrder = new ObservableCollection<PatientOrders>();
            var nursingList = orderList.ToList().FindAll(x => x.Category == (int)CategoryCode.Nursing);
            NaursingPatientOrder = new ObservableCollection<PatientOrders>(nursingList);
        }
        public PatientOrderViewModel()
        {
            // The catalog has to exist before BindOrderList, further down, reads orderList.
            GetOrderList();

            Order = new ObservableCollection<PatientOrders>();
            RadiologyCategoryOrder = new Command(async () => { await RadiologyOrderSelected(); });
            NursingCategoryOrder = new Command(async () => { await NursiongOrderSelected(); });
            SubmitOrderList = new Command(async () => { await ConfirmOrderList(); });
            FinalSubmitOrderList = new Command(async () => { await FinalSubmit(); });
            GotoSearchCommand = new Command(async () => { await GotoSearchAsync(); });

            BindOrderList();
            // Orders are loaded here only when a current patient is set globally. patient is set
            // before the two tasks start, since the second reads it; both set bound properties,
            // so they run on the main thread.
            if (Constant.currentPatient != null)
            {
                patient = Constant.currentPatient;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    PageTitle = patient.FullName;
                });

                Device.BeginInvokeOnMainThread(async () =>
                {
                    SelectedCategory = "Labs:";
                    var orders = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
                    var labOrders = GetOrderGroupData(orders);
                    OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(labOrders);
                });
            }
        }

        /// <summary>
        /// this() runs first, so this assignment replaces any patient taken from
        /// Constant.currentPatient; the tasks that constructor queued read the field only when they
        /// run on the main thread. If Constant.currentPatient is null, this constructor sets no
        /// title and loads no orders, so OrderGroupSubmitList stays null.
        /// </summary>
        public PatientOrderViewModel(Patient patient) : this()
        {
            this.patient = patient;
        }

        /// <summary>
        /// The three tasks are queued on the main thread and not awaited, so the voice orders may
        /// be inserted after the grouped list has already been loaded. The patient is assigned
        /// before they start, so all three see it.
        /// </summary>
        public PatientOrderViewModel(Patient Data, List<PatientOrders> LUISOrders) : this()
        {
            patient = Data;
            Device.BeginInvokeOnMainThread(async () =>
            {
                PageTitle = patient.FullName;
            });

            Device.BeginInvokeOnMainThread(() =>
            {
                // A null or empty list inserts nothing; only a list with at least one entry goes
                // to AddOrderByVoiceToList.
                if (LUISOrders != null && LUISOrders.Count > 0)
                    AddOrderByVoiceToList(LUISOrders);
            });

            Device.BeginInvokeOnMainThread(async () =>
            {
                SelectedCategory = "Labs:";
                var orders = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
                var labOrders = GetOrderGroupData(orders);
                OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(labOrders);
            });
        }

        /// <summary>
        /// Opens the patient search page on the navigation stack held in Constant.navigation.
        /// </summary>
        private async Task GotoSearchAsync()
        {
            var obj = new PatientSearchPage();
            await Constant.navigation.PushAsync(obj);
        }

        /// <summary>
        /// Only SelectedCategory depends on the category; the reload groups every stored order for
        /// the patient, so OrderGroupSubmitList still holds all categories.
        /// </summary>
        public async Task RadiologyOrderSelected()
        {
            SelectedCategory = "Radiology:";
            var orders = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
            var labOrders = GetOrderGroupData(orders);
            OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(labOrders);
        }
        /// <summary>
        /// Same as RadiologyOrderSelected, with the Nursing label.
        /// </summary>
        public async Task NursiongOrderSelected()
        {
            SelectedCategory = "Nursing:";
            var orders = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
            var labOrders = GetOrderGroupData(orders);
            OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(labOrders);
        }
        /// <summary>
        /// Refreshes the grouped list before opening the confirmation popup, and passes this view
        /// model to PatientOrderPopUp so the popup works with this same instance and its list.
        /// </summary>
        public async Task ConfirmOrderList()
        {
            var orders = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
            var labOrders = GetOrderGroupData(orders);
            OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(labOrders);
            var popup = new PatientOrderPopUp(this);
            await PopupNavigation.Instance.PushAsync(popup);
        }
        /// <summary>
        /// Deletes every stored order for the patient, then reloads so the grouped list reflects
        /// the cleared table, and closes the popup on top, which after ConfirmOrderList is the
        /// confirmation popup. PopAsync runs only after both database calls have completed.
        /// </summary>
        public async Task FinalSubmit()
        {
            await App.Database.ClearPatientOrdersAsync(patient.PatientId);

            var orders = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
            var labOrders = GetOrderGroupData(orders);
            OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(labOrders);
            await PopupNavigation.Instance.PopAsync();
        }



        #region Private Method

        /// <summary>
        /// Builds the fixed catalog offered for picking. Lab IDs run from 1 to 38, radiology IDs
        /// sit in the 200s and nursing IDs in the 300s; entries are added in the order
        /// BindOrderList later shows them, which is not always ID order.
        /// </summary>
        private void GetOrderList()
        {
            orderList = new ObservableCollection<PatientOrders>();

            #region Labs orders - 38

            orderList.Add(new PatientOrders { ID = 1, OrderName = "BMP", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 2, OrderName = "BNP", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 3, OrderName = "CBC with Diff", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 4, OrderName = "Creatine Kinase", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 5, OrderName = "CRP", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 6, OrderName = "ESR", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 7, OrderName = "D - Dimer", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 8, OrderName = "UDS", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 9, OrderName = "ETOH", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 10, OrderName = "Glucose", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 11, OrderName = "HCG Serum / Quantitative", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 12, OrderName = "HCG Urine/ Qualitative", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 13, OrderName = "HIV Screening", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 14, OrderName = "Lipase", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 15, OrderName = "LFT", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 16, OrderName = "Magnesium", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 17, OrderName = "Phosphorus", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 18, OrderName = "PT / PTT / INR", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 19, OrderName = "Reticulocyte Count", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 20, OrderName = "TSH", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 21, OrderName = "Troponin T", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 22, OrderName = "Tylenol Level", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 23, OrderName = "ASA Level", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 24, OrderName = "Type and Screen", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 25, OrderName = "Uric Acid", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 26, OrderName = "Urinalysis POC", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 27, OrderName = "Urinalysis Lab & Micro", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 28, OrderName = "VBG with Lactate", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 29, OrderName = "Lactate Panel", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 30, OrderName = "Blood Cultures", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 31, OrderName = "C - Diff", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 32, OrderName = "Respiratory Virus Panel", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 33, OrderName = "Rapid Strep", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 34, OrderName = "STD Screen(Cervix)", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 35, OrderName = "STD Screen(Urine)", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 36, OrderName = "Urine Culture", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 37, OrderName = "Sputum Culture", Category = (int)CategoryCode.Labs });
            orderList.Add(new PatientOrders { ID = 38, OrderName = "COVID-19 Test", Category = (int)CategoryCode.Labs });

            #endregion

            #region Radiology Imaging Orders - 38

            orderList.Add(new PatientOrders { ID = 200, OrderName = "Chest XR 1 View (Portable)", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 201, OrderName = "Chest XR 2 View", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 202, OrderName = "CT Head", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 203, OrderName = "CT Cervical Spine", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 204, OrderName = "CT Maxillofacial", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 205, OrderName = "CT Chest without IV Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 206, OrderName = "CT Chest WITH IV Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 207, OrderName = "CT Chest - PE", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 208, OrderName = "CT Abdomen and Pelvis without IV Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 209, OrderName = "CT Abdomen and Pelvis WITH IV Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 210, OrderName = "CT Abdomen and Pelvis - Stone Protocol", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 211, OrderName = "US Abdomen (Complete)", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 212, OrderName = "US Abdomen, RUQ (Limited)", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 213, OrderName = "US Abdomen, RUQ (Limited)", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 214, OrderName = "US Pelvis - Pregnancy", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 215, OrderName = "US Pelvis - Torsion", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 216, OrderName = "US Scrotum - Torsion", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 221, OrderName = "US Left Lower Extremity", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 222, OrderName = "US Right Lower Extremity", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 223, OrderName = "US Left Upper Extremity", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 224, OrderName = "US Right Upper Extremity", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 217, OrderName = "CTA Head WITH Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 218, OrderName = "CTA Neck WITH Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 219, OrderName = "CTA Chest WITH Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 220, OrderName = "CTA Abdomen and Pelvis WITH Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 225, OrderName = "VQ Scan", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 226, OrderName = "XR Abdomen 1 View", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 227, OrderName = "XR Abdomen 2 View", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 228, OrderName = "XR Lumbar Spine", Category = (int)CategoryCode.Radiology });


            orderList.Add(new PatientOrders { ID = 230, OrderName = "MR Head without Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 231, OrderName = "MR Head WITH Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 232, OrderName = "MR Cervical Spine without Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 233, OrderName = "MR Cervical Spine WITH Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 234, OrderName = "MR Thoracic Spine without Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 235, OrderName = "MR Thoracic Spine WITH Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 236, OrderName = "MR Lumbar Spine without Contrast", Category = (int)CategoryCode.Radiology });
            orderList.Add(new PatientOrders { ID = 237, OrderName = "MR Lumbar Spine WITH Contrast", Category = (int)CategoryCode.Radiology });

            #endregion

            #region Nursing Orders - 11

            orderList.Add(new PatientOrders { ID = 300, OrderName = "ECG", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 301, OrderName = "Cardiac Monitoring", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 302, OrderName = "Pulse Oximetry Monitoring", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 303, OrderName = "Repeat Vitals", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 304, OrderName = "Visual Acuity", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 305, OrderName = "Orthostatic Vital Signs", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 306, OrderName = "Temperature, Rectal", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 307, OrderName = "Temperature, Repeat", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 308, OrderName = "Oxygen, 2L", Category = (int)CategoryCode.Nursing });

            orderList.Add(new PatientOrders { ID = 310, OrderName = "Straight Cath Urine", Category = (int)CategoryCode.Nursing });
            orderList.Add(new PatientOrders { ID = 310, OrderName = "Nasogastric Tube", Category = (int)CategoryCode.Nursing });
            #endregion

       
        }

        /// <summary>
        /// Inserts each passed order one at a time, awaiting each insert, then reloads and regroups
        /// the patient's stored orders. The orders are stored as given: PatientId is not set here,
        /// so an order appears in the reload only if it already carries this patient's id. Being
        /// async void, callers cannot await it or observe its exceptions.
        /// </summary>
        private async void AddOrderByVoiceToList(List<PatientOrders> orderList)
        {
            if (orderList != null && orderList != null)
            {
                foreach (var order in orderList)
                {
                    await App.Database.InsertPatientOrderAsync(order);
                }
                var patientOrderData = await App.Database?.GetAllPatientOrderAsync(patient.PatientId);
                var group = GetOrderGroupData(patientOrderData);
                OrderGroupSubmitList = new ObservableCollection<OrderGroupData>(group);
                AutoCompleteText = string.Empty;
            }
        }

        #endregion


    }
}
