namespace WelraVan.Example
{
    using System;
    using WelraVan.Stubs;

    internal static class Program
    {
        private static void Main()
        {
            // The dialog: OK is cancelled until a file has been chosen.
            Component dialog = new Component(typeof(__xnDialogs));
            __xnDialogs_Event dialogEvents = dialog.Events<__xnDialogs_Event>();
            int chosenFile = 0;
            dialogEvents.FileChange += hDlg =>
            {
                chosenFile = hDlg;
                Console.WriteLine("FileChange: handler saw hDlg 0x{0:X}", hDlg);
            };
            dialogEvents.DialogOK += (ref bool bCancel) => bCancel = chosenFile == 0;
            // WMCommand: the handler keeps the command id (low word) and answers with the dialog.
            dialogEvents.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
            {
                wParam &= 0xFFFF;
                lParam = hDlg;
            };

            foreach (int file in new[] { 0, 0x1234 })
            {
                if (file != 0)
                {
                    dialog.Raise<__xnDialogs>(sink => sink.FileChange(file));
                }
                bool cancel = false;
                dialog.Raise<__xnDialogs>(sink => sink.DialogOK(ref cancel));
                Console.WriteLine("DialogOK: the component got cancel = {0}", cancel);
            }

            int wParam = 0x10065, lParam = 0;
            dialog.Raise<__xnDialogs>(sink => sink.WMCommand(0x77, ref wParam, ref lParam));
            Console.WriteLine("WMCommand: the component got wParam 0x{0:X}, lParam 0x{1:X}", wParam, lParam);

            // The timer: two handlers, three ticks, then one handler removed and one more tick.
            Component timer = new Component(typeof(__xnTimer));
            __xnTimer_Event timerEvents = timer.Events<__xnTimer_Event>();
            int ticks = 0, logged = 0;
            __xnTimer_OnTimerEventHandler count = () => ticks++;
            __xnTimer_OnTimerEventHandler log = () => logged++;
            timerEvents.OnTimer += count;
            timerEvents.OnTimer += log;
            for (int i = 0; i < 3; i++)
            {
                timer.Raise<__xnTimer>(sink => sink.OnTimer());
            }
            Console.WriteLine("OnTimer after 3 ticks: count saw {0}, log saw {1}", ticks, logged);
            timerEvents.OnTimer -= log;
            timer.Raise<__xnTimer>(sink => sink.OnTimer());
            Console.WriteLine("OnTimer after removing log and 1 tick: count saw {0}, log saw {1}", ticks, logged);

            // Letting the components go disposes the providers, which disconnects every handler.
            ((IDisposable) dialogEvents).Dispose();
            ((IDisposable) timerEvents).Dispose();
            timer.Raise<__xnTimer>(sink => sink.OnTimer());
            Console.WriteLine("After Dispose: sinks still advised: {0} and {1}; count saw {2}", dialog.AdvisedCount, timer.AdvisedCount, ticks);
        }
    }
}
