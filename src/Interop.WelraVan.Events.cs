namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// The dialog events as a program subscribes to them. Casting the component to this interface
    /// makes the runtime create the provider that the attribute names.
    /// </summary>
    [ComEventInterface(typeof(__xnDialogs), typeof(__xnDialogs_EventProvider)), ComVisible(false), TypeLibType((short) 0x10)]
    public interface __xnDialogs_Event
    {
        event __xnDialogs_WMCommandEventHandler WMCommand;
        event __xnDialogs_InitDialogEventHandler InitDialog;
        event __xnDialogs_FileChangeEventHandler FileChange;
        event __xnDialogs_FolderChangeEventHandler FolderChange;
        event __xnDialogs_DialogOKEventHandler DialogOK;
        event __xnDialogs_TypeChangeEventHandler TypeChange;
        event __xnDialogs_DialogCloseEventHandler DialogClose;
    }

    /// <summary>
    /// The timer event as a program subscribes to it.
    /// </summary>
    [ComEventInterface(typeof(__xnTimer), typeof(__xnTimer_EventProvider)), ComVisible(false), TypeLibType((short) 0x10)]
    public interface __xnTimer_Event
    {
        event __xnTimer_OnTimerEventHandler OnTimer;
    }

    internal sealed partial class __xnDialogs_EventProvider
    {
        event __xnDialogs_WMCommandEventHandler __xnDialogs_Event.WMCommand
        {
            add { this.add_WMCommand(value); }
            remove { this.remove_WMCommand(value); }
        }

        event __xnDialogs_InitDialogEventHandler __xnDialogs_Event.InitDialog
        {
            add { this.add_InitDialog(value); }
            remove { this.remove_InitDialog(value); }
        }

        event __xnDialogs_FileChangeEventHandler __xnDialogs_Event.FileChange
        {
            add { this.add_FileChange(value); }
            remove { this.remove_FileChange(value); }
        }

        event __xnDialogs_FolderChangeEventHandler __xnDialogs_Event.FolderChange
        {
            add { this.add_FolderChange(value); }
            remove { this.remove_FolderChange(value); }
        }

        event __xnDialogs_DialogOKEventHandler __xnDialogs_Event.DialogOK
        {
            add { this.add_DialogOK(value); }
            remove { this.remove_DialogOK(value); }
        }

        event __xnDialogs_TypeChangeEventHandler __xnDialogs_Event.TypeChange
        {
            add { this.add_TypeChange(value); }
            remove { this.remove_TypeChange(value); }
        }

        event __xnDialogs_DialogCloseEventHandler __xnDialogs_Event.DialogClose
        {
            add { this.add_DialogClose(value); }
            remove { this.remove_DialogClose(value); }
        }

        /// <summary>
        /// Unadvises every helper still connected and releases the connection point. Nothing is
        /// thrown from here, as from a finalizer.
        /// </summary>
        private void Finalize()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class __xnTimer_EventProvider
    {
        event __xnTimer_OnTimerEventHandler __xnTimer_Event.OnTimer
        {
            add { this.add_OnTimer(value); }
            remove { this.remove_OnTimer(value); }
        }

        private void Finalize()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnTimer_SinkHelper helper = (__xnTimer_SinkHelper) this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
