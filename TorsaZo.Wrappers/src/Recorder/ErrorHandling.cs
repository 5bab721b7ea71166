/*
 * Reacts to error codes reported for a recorder channel by showing a localized stop message and,
 * for some codes, stopping and later restarting the online measurements of the viewers bound to
 * that channel. ResolveError picks the action for each code. StopOnlineMeasurements walks every
 * open form's control tree, stops each matching RecorderViewer on its UI thread and returns those
 * viewers, which StartOnlineMeasurements can start again. Both public methods act only when the
 * instance was built with a Tool, so the parameterless constructor yields an instance that ignores
 * every error. A static flag shared by all instances keeps the no-baudrate dialog from being
 * raised twice at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaZo.Core.Viewers;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Utils.Helpers;
using resources = TorsaZo.Resources;

namespace TorsaZo.Wrappers.Recorder
{
    /// <summary>
    /// Class implementation of error handling.
    /// </summary>
    public partial class ErrorHandling
    {
        /// <summary>
        /// the m_tool member variable.
        /// </summary>
        private Tool m_tool;

        /// <summary>
        /// the m_bNoBaudrateMsgInterlock member variable.
        /// </summary>
        private static bool m_bNoBaudrateMsgInterlock = false;

        /// <summary>
        /// constructor
        /// </summary>
        public ErrorHandling()
        {
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="tool">The main tool that the error happened</param>
        public ErrorHandling(Tool tool)
        {
            // A null tool here has the same effect as the parameterless constructor: IsErrorLogged
            // always returns false and ResolveError does nothing.
            m_tool = tool;
        }
        /// <summary>
        /// IsErrorLogged function
        /// </summary>
        /// <param name="errCode">the error that happened</param>
        /// <returns>true if the error was already logged, false if not</returns>
        public bool IsErrorLogged(DIAGDEV_ERR errCode)
        {
            if (m_tool != null)
            {
                // The seven listed driver and baudrate codes count as logged, while
                // DEVICE_FRAME_OVERFLOW and any code not listed fall through to false.
                switch (errCode)
                {
                    case DIAGDEV_ERR.DRIVER_RECEIVE_BUFFER_OVERFLOW:
                    case DIAGDEV_ERR.DRIVER_SERVICE_STATE_CONFLICT:
                    case DIAGDEV_ERR.DRIVER_FATAL_ERROR:
                    case DIAGDEV_ERR.DRIVER_DEVICE_NOT_AVAILABLE:
                    case DIAGDEV_ERR.DRIVER_DEVICE_NOT_ACKNOWLEDGE:
                    case DIAGDEV_ERR.DRIVER_READ_FRAMES_FAILED:
                    case DIAGDEV_ERR.NO_BAUDRATE_FOUND:
                        return true;
                    case DIAGDEV_ERR.DEVICE_FRAME_OVERFLOW:
                    default:
                        return false;
                }
            }
            return false;
        }
        /// <summary>
        /// ResolveError function
        /// resolve the error according to the error code
        /// </summary>
        /// <param name="errCode">the error code in order to know which actions to take</param>
        /// <param name="channel">the IRecorderChannel interface</param>

        public void ResolveError(DIAGDEV_ERR errCode, IRecorderChannel channel)
        {
            // Nothing happens without a tool. The channel is dereferenced only in the fatal-error
            // and no-baudrate cases, so for the other codes it is not touched.
            if (m_tool != null)
            {
                // Set the current language
                MultiLanguageManager.SetCurrentLanguage();

                // Set by every case that should end with the shared stop-message box below. The
                // no-baudrate case leaves it false because that case shows its own dialog.
                bool flag = false;
                string message = string.Empty;
                RecorderViewer[] activeChannels = new RecorderViewer[] { };

                switch (errCode)
                {
                    case DIAGDEV_ERR.DRIVER_RECEIVE_BUFFER_OVERFLOW:
                        // Each message is a resource format string filled in with the error code
                        // as its single argument.
                        message = string.Format(resources.Translation.MsgDriverReceiveBufferOverflow, errCode);
                        flag = true;
                        break;
                    case DIAGDEV_ERR.DRIVER_DEVICE_NOT_AVAILABLE:
                        message = string.Format(resources.Translation.MsgDriverDeviceNotAvailable, errCode); ;
                        flag = true;
                        break;
                    case DIAGDEV_ERR.DRIVER_DEVICE_NOT_ACKNOWLEDGE:
                        message = string.Format(resources.Translation.MsgDriverDeviceNotAcknowledge, errCode);
                        flag = true;
                        break;
                    case DIAGDEV_ERR.DRIVER_READ_FRAMES_FAILED:
                        message = string.Format(resources.Translation.MsgDriverReadFramesFailed, errCode);
                        flag = true;
                        break;
                    case DIAGDEV_ERR.DRIVER_FATAL_ERROR:
                        // A fatal driver error stops the channel's viewers before the message is
                        // shown. Unlike the no-baudrate case, they are not restarted here.
                        activeChannels = StopOnlineMeasurements(channel);
                        message = string.Format(resources.Translation.MsgDriverFatalError, errCode);
                        flag = true;
                        break;
                    case DIAGDEV_ERR.NO_BAUDRATE_FOUND:
                        // The no-baudrate handling applies only to DP channels; for any other
                        // channel type this case shows nothing and stops nothing.
                        if (channel.ChannelDefinition.ChannelType == DEVICE_CHANNEL_TYPE.DP)
                        {
                            // The interlock is static, so it is shared across all instances. While
                            // one dialog is open, further NO_BAUDRATE_FOUND reports return at once
                            // instead of stacking dialogs.
                            if (m_bNoBaudrateMsgInterlock == false)
                            {
                                m_bNoBaudrateMsgInterlock = true;
                                activeChannels = StopOnlineMeasurements(channel);

                                // With no running measurement, or only Orange2Cable, the user may
                                // answer Yes to restart the viewers just stopped. Any other
                                // running measurement is stopped on the channel, and the user is
                                // only informed.
                                if (channel.RunningMeasurement == RunningMeasurement.None || channel.RunningMeasurement == RunningMeasurement.Orange2Cable)
                                {
                                    if (DialogResult.Yes == MessageBox.Show(resources.Translation.MsgNoTrafficDetected, resources.Translation.StgFrmMsgAttention, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        StartOnlineMeasurements(activeChannels);
                                    }
                                }
                                else
                                {
                                    channel.StopRunningMeasurements();
                                    MessageBox.Show(resources.Translation.MsgNoTrafficDetectedAllMeasurementStopped, resources.Translation.StgFrmMsgAttention, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                                // Released only after the dialog has closed, so the next report
                                // can show a dialog again.
                                m_bNoBaudrateMsgInterlock = false;
                            }
                            else
                            {
                                return;
                            }
                        }
                        break;
                    default:
                        break;
                }

                if (true == flag)
                {
                    MessageBox.Show(message, resources.Translation.StgFrmMsgAttention, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Delegate StartStopActionCallback
        /// </summary>
        private delegate void StartStopActionCallback();

        /// <summary>
        /// Stops the online measurements of the viewers open on the given channel.
        /// </summary>
        /// <param name="channel">the channel whose viewers are stopped</param>
        /// <returns>the stopped viewers, to be started again by StartOnlineMeasurements</returns>
        private RecorderViewer[] StopOnlineMeasurements(IRecorderChannel channel)
        {
            // Breadth-first search over all open forms. The queue starts with the top-level forms,
            // and each dequeued control's children are appended, so viewers nested at any depth
            // are found.
            List<RecorderViewer> viewers = new List<RecorderViewer>();
            Queue<Control> controls = new Queue<Control>();
            foreach (Form form in Application.OpenForms)
            {
                controls.Enqueue(form);
            }
            while (controls.Count > 0)
            {
                Control control = controls.Dequeue();
                RecorderViewer viewer = control as RecorderViewer;
                // Matches a viewer by reference equality with the channel object. Children of a
                // matching viewer are still searched.
                if (viewer != null && viewer.RecorderChannel == channel)
                {
                    // Invoke runs the stop on the viewer's UI thread and waits for it, so each
                    // viewer is already stopped when it is added to the result.
                    viewer.Invoke(new StartStopActionCallback(viewer.StopOnlineMeasurement));
                    viewers.Add(viewer);
                }
                foreach (Control child in control.Controls)
                {
                    controls.Enqueue(child);
                }
            }
            return viewers.ToArray();
        }

        /// <summary>
        /// Restarts the online measurements of the given viewers.
        /// </summary>
        /// <param name="activeChannels">the viewers whose online measurement is started again</param>
        private void StartOnlineMeasurements(RecorderViewer[] activeChannels)
        {
            // Restart of all running online measurements
            foreach (RecorderViewer recorder in activeChannels)
            {
                // Invoke blocks until each viewer has started on its own UI thread, so the viewers
                // restart one after another in the order they were found. An empty array starts
                // nothing.
                StartStopActionCallback startAction = new StartStopActionCallback(recorder.StartOnlineMeasurement);
                recorder.Invoke(startAction);
            }
        }
    }
}
