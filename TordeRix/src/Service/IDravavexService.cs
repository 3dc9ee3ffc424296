namespace TordeRix.Service
{
    public interface IDravavexService
    {
        /// <summary>
        /// Opens the Dravavex reporting UI.
        /// </summary>
        void InvokeDravavex();
    }
}
