/*
 * Groups app-level operations: closing, connectivity check, opening settings, showing and hiding
 * progress with default arguments, and timed toasts.
 */
using System;

namespace TordeRix.Global
{
    public interface Dependency_Services
    {
        void CloseApp();

        bool Is_connected();

        void OpenSettings();

        void Show(string title = "Loading", int progress = -1);

        void Hide();

        void ShowToast(string status, TimeSpan timeout);
    }
}
