namespace WelraVan.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using WelraVan.Stubs;
    using Xunit;

    public class EventTests
    {
        private readonly Component dialog = new Component(typeof(__xnDialogs));
        private readonly Component timer = new Component(typeof(__xnTimer));
        private readonly List<string> seen = new List<string>();

        [Fact]
        public void DialogEventsReachTheirHandlerAndRefValuesFlowBack()
        {
            __xnDialogs_Event events = this.dialog.Events<__xnDialogs_Event>();
            events.InitDialog += hDlg => this.seen.Add("InitDialog " + hDlg);
            events.DialogOK += (ref bool bCancel) => bCancel = true;
            events.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
            {
                wParam += hDlg;
                lParam = -lParam;
            };

            this.dialog.Raise<__xnDialogs>(sink => sink.FolderChange(3));
            this.dialog.Raise<__xnDialogs>(sink => sink.InitDialog(7));
            bool cancel = false;
            this.dialog.Raise<__xnDialogs>(sink => sink.DialogOK(ref cancel));
            int wParam = 10, lParam = 20;
            this.dialog.Raise<__xnDialogs>(sink => sink.WMCommand(5, ref wParam, ref lParam));

            Assert.Equal(new[] { "InitDialog 7" }, this.seen);
            Assert.True(cancel);
            Assert.Equal(15, wParam);
            Assert.Equal(-20, lParam);
        }

        [Fact]
        public void OnTimerFiresOncePerTickForEachAdd()
        {
            __xnTimer_Event events = this.timer.Events<__xnTimer_Event>();
            __xnTimer_OnTimerEventHandler tick = () => this.seen.Add("tick");
            events.OnTimer += tick;
            events.OnTimer += tick;

            for (int i = 0; i < 3; i++)
            {
                this.timer.Raise<__xnTimer>(sink => sink.OnTimer());
            }

            Assert.Equal(6, this.seen.Count);
        }

        [Fact]
        public void RemovingAHandlerStopsOnlyThatOne()
        {
            __xnDialogs_Event events = this.dialog.Events<__xnDialogs_Event>();
            __xnDialogs_FileChangeEventHandler first = hDlg => this.seen.Add("first " + hDlg);
            events.FileChange += first;
            events.FileChange += hDlg => this.seen.Add("second " + hDlg);

            events.FileChange -= first;
            events.FileChange -= hDlg => this.seen.Add("never added " + hDlg);
            events.FolderChange -= hDlg => this.seen.Add("never added " + hDlg);
            this.dialog.Raise<__xnDialogs>(sink => sink.FileChange(4));

            Assert.Equal(new[] { "second 4" }, this.seen);
            Assert.Equal(1, this.dialog.AdvisedCount);
        }

        [Fact]
        public void DisposeDisconnectsEveryHandler()
        {
            __xnDialogs_Event events = this.dialog.Events<__xnDialogs_Event>();
            events.DialogClose += () => this.seen.Add("DialogClose");
            events.TypeChange += hDlg => this.seen.Add("TypeChange");

            ((IDisposable) events).Dispose();
            this.dialog.Raise<__xnDialogs>(sink => sink.DialogClose());
            this.dialog.Raise<__xnDialogs>(sink => sink.TypeChange(1));

            Assert.Equal(0, this.dialog.AdvisedCount);
            Assert.Empty(this.seen);
        }

        [Fact]
        public void AddingWithoutTheConnectionPointThrowsAndAttachesNothing()
        {
            __xnDialogs_Event events = this.timer.Events<__xnDialogs_Event>();

            Assert.Throws<COMException>(() => events.DialogOK += (ref bool bCancel) => bCancel = true);
            Assert.Equal(0, this.timer.AdvisedCount);
        }
    }
}
