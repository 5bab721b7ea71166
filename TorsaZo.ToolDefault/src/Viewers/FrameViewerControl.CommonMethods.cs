/*
 * Partial-class members of the frame viewer control that keep the frames grid, the frame detail
 * trees and the recorder channel in step. A row is selected through SelectGridRow, which scrolls
 * with ScrollGridTo so the frames buffer's first displayed row follows the grid, and which moves
 * the current bookmark. LoadFrameDetails then fills the decoded and hexadecimal trees from the
 * chosen frame. Filter, trigger and protocol-level changes compare the "current" state objects,
 * which are filled from toolbar buttons, with the "running" ones that describe what the channel
 * already holds, resetting before setting again. Calls made off the UI thread are marshalled with
 * Invoke, and search, print, go-to and snapshot run through dialogs or background workers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Policy;
using System.IO;

using Microsoft.Reporting.WinForms;
using Calrito.Controls.CustomEventArgs;
using Calrito.Controls;

using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core;
using TorsaZo.Core.CustomEventArgs;
using TorsaZo.Core.Forms;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Core.Settings;
using TorsaZo.Core.UseMode;
using TorsaZo.Core.Viewers;
using TorsaZo.ToolDefault.Controls;
using TorsaZo.ToolDefault.Configuration.Definitions;
using TorsaZo.ToolDefault.Reports;
using TorsaZo.ToolDefault.Resources;
using TorsaZo.Logger;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolDefault.Viewers
{

	/// <summary>
	/// The generic frame viewer control
	/// </summary>
    public partial class FrameViewerControl : RecorderViewer, IUseModeProvider, ISettings
	{
        #region Common Methods

        /// <summary>
        /// Display the selected frame details.
        /// </summary>
        /// <param name="displayFrame"> </param>
        private void LoadFrameDetails( IDisplayFrame displayFrame )
		{
			// When called from another thread, the method re-enters itself through Invoke, so the
			// trees and the text box are only touched on the UI thread, in the else branch.
			if ( InvokeRequired )
			{
				LoadFrameDetailsCallback d = new LoadFrameDetailsCallback( LoadFrameDetails );
                Invoke( d, new object[] {displayFrame});
			}
			else
			{
				// Nothing is updated once either tree has been disposed.
				if ( !tvFrameDecoded.IsDisposed && !tvFrameHexadecimal.IsDisposed )
				{
					// Repainting is suspended on both trees until the paired EndUpdate calls
					// below, which run on both the null-frame and the loaded-frame paths.
					tvFrameDecoded.BeginUpdate();
					tvFrameHexadecimal.BeginUpdate();

					// Cleared first, so a null frame leaves the data box empty.
					txtFrameData.Text = "";

                    if ( displayFrame != null )
					{
                        // A frame with no channel is given the viewer's channel before its
                        // information roots are read below.
                        if ( displayFrame.RecorderChannel == null )
                        {
                            displayFrame.RecorderChannel = m_recorderChannel;
                        }

                        TreeNodeInfo treeNode = displayFrame.AdditionalInformationRoot;

						// The decoded tree keeps one root node that is reused. It is created only
						// when the tree is empty and is afterwards synchronized in place rather
						// than rebuilt.
						if ( tvFrameDecoded.Nodes.Count == 0 )
						{
							tvFrameDecoded.Nodes.Add( new TreeNode() );
						}

                        // Only when the first child carries exactly three translation keys and the
                        // first is the index key is the third key replaced by a formatted time.
                        // Nodes of any other shape keep their keys unchanged.
                        if ( treeNode.Nodes != null && treeNode.Nodes.Count > 0 && treeNode.Nodes[0].TranslationKeys.Count == 3 && treeNode.Nodes[0].TranslationKeys[0].ToString() == TorsaZo.Wrappers.FRAME_NODE_KEYS.INDEX.ToString())
                        {
                            // The neighbour passed to the time formatter is the buffer row at the
                            // current row index minus one.
                            IDisplayFrame previousFrame = m_framesBufferObject.GetFrameAtIndex(m_framesBufferObject.CurrentRowIndex - 1);   
                            // This writes into the frame's own information tree, so the formatted
                            // value stays on that node after the display is built.
                            treeNode.Nodes[0].TranslationKeys[2] = m_timeFormatter.Format(displayFrame, previousFrame); 
                        }
                          
                        // The order is synchronize, then translate, then expand, because
                        // translation and expansion work on the UI nodes that synchronization has
                        // just filled.
                        TreeNodeInfoHelper.SynchronizeTreeNode( tvFrameDecoded.Nodes[0], treeNode );                        
						TreeNodeInfoHelper.TranslateTreeNode<TreeNodeInfo>( tvFrameDecoded.Nodes[0] );
						tvFrameDecoded.ExpandAll();

                        txtFrameData.Text = displayFrame.DataFormattedOnRows;

                        // The hexadecimal tree follows the same pattern with its own reusable root
                        // node.
                        treeNode = displayFrame.HexadecimalInformationRoot;

                        if ( tvFrameHexadecimal.Nodes.Count == 0 )
                        {
                            tvFrameHexadecimal.Nodes.Add( new TreeNode() );
                        }

                        TreeNodeInfoHelper.SynchronizeTreeNode( tvFrameHexadecimal.Nodes[0], treeNode );
                        TreeNodeInfoHelper.TranslateTreeNode<TreeNodeInfo>( tvFrameHexadecimal.Nodes[0] );
                        tvFrameHexadecimal.ExpandAll();                 
					}
					else
					{
						// A null frame empties both trees, so the next load creates their root
						// nodes again.
						tvFrameDecoded.Nodes.Clear();
                        tvFrameHexadecimal.Nodes.Clear();
                    }
					tvFrameHexadecimal.EndUpdate();
					tvFrameDecoded.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Set the first displayed row.		
		/// </summary>
		/// <param name="firstDisplayedRowIndex"> The first displayed row index.</param>
		private void SetFirstDisplayedRow( int firstDisplayedRowIndex )
		{
			// An index outside the grid, including any call while the grid has no rows, returns
			// without scrolling.
			if ( ( firstDisplayedRowIndex < 0 ) || ( firstDisplayedRowIndex >= dgvFrames.RowCount ) ) return;
			
			ScrollGridTo( firstDisplayedRowIndex );
			
			if ( dgvFrames.CurrentRow != null )
			{
				// The row is reselected only when the current row is not selected or lies outside
				// the window. For example, with row 100 at the top and 20 rows shown, a current
				// row at 130 causes row 100 to be selected, while 110 or 120 is kept, because the
				// upper test is "greater than 120".
				if ( ( ! dgvFrames.CurrentRow.Selected ) 
					|| ( ( dgvFrames.CurrentRow.Index < firstDisplayedRowIndex ) || ( dgvFrames.CurrentRow.Index > ( firstDisplayedRowIndex + dgvFrames.DisplayedRowCount( false ) ) ) ) )
				{
					// unselect all rows
					foreach ( DataGridViewRow row in dgvFrames.SelectedRows )
					{
						// Every selected row is cleared first, so afterwards only the target row
						// is selected.
						row.Selected = false;
					}			
					// load data for specified index
					SelectGridRow( firstDisplayedRowIndex );
				}
			}
		}

		/// <summary>
		/// Scrolls the row to the top of the grid; the frames buffer follows as in dgvFrames_Scroll
		/// (Mono's Scroll for a scroll made in code carries no row).
		/// </summary>
		private void ScrollGridTo( int rowIndex )
		{
			// The buffer is given the index the grid reports after scrolling, not the requested
			// one. Row styles are then refreshed for the new visible window.
			dgvFrames.ScrollToRow( rowIndex );
			m_framesBufferObject.FirstDisplayedRowIndex = dgvFrames.FirstDisplayedScrollingRowIndex;
			UpdateBufferGridStyles();
		}

		/// <summary>
		/// Displays a "Not implemented yet" message.
		/// </summary>
		private static void ShowNotImplementedYetMessage()
		{
			MessageBox.Show( Translation.MsgNotImplementedYet,
				TorsaZo.Resources.Translation.MsgInfoCaption, 
				MessageBoxButtons.OK, MessageBoxIcon.Information );
		}

		/// <summary>
		/// Runs the goto frame dialog and execute the goto.
		/// </summary>
		private void GoToFrame()
		{
			// Works only while the button is enabled and the recording holds at least one frame.
			if ( tsBtnGoToFrame.Enabled && m_framesBufferObject.RecorderFramesCount > 0)
			{
                // The dialog is created once and cached, so it is reused on later calls.
                if (m_gotoForm == null)
                {
                    m_gotoForm = new FrameViewerGoToForm();                   
                }
   
                IDisplayFrame firstFrame = m_framesBufferObject.RecorderFirstFrame;
				IDisplayFrame lastFrame  = m_framesBufferObject.RecorderLastFrame;

				if ( ( firstFrame != null ) && ( lastFrame != null ) )
				{
					// When there is no current frame, the first frame is passed as the starting
					// point.
					m_gotoForm.SetParameters(firstFrame, lastFrame, m_framesBufferObject.CurrentFrame ?? firstFrame, m_recorderFileHeader.DateTime);
					if ( m_gotoForm.ShowDialog() == DialogResult.OK )
					{
						int index;
                        // The dialog's mode chooses between a frame-number lookup and a timestamp
                        // lookup in total nanoseconds. Both give a grid position, and
                        // SelectGridRow only clears the current cell when that position is out of
                        // range.
                        if (m_gotoForm.IsFrameNumberSelection)
						{
							index = m_recorderChannel.FindFramePosition(m_gotoForm.FrameNumber);
						}
						else
						{                
							index = m_recorderChannel.FindFramePositionByTime(m_gotoForm.TimeStampTotalNanoSeconds);
						}
						SelectGridRow(index);
					}
				}
			}
		}

		/// <summary>
		/// Sets the filter and trigger.
		/// </summary>
		private void SetFilterTrigger()
		{			
			
			// Each of the three settings follows the same four cases. If it is on now and was
			// running, it is reset and set again; if it is on now only, it is set; if it was
			// running only, it is reset; if it is off in both, nothing is done.
			if ( m_currentFilterTriggerState.IsFilter )
			{
				if ( m_runningFilterTriggerState.IsFilter )
				{
					m_recorderChannel.ResetRecordingFilter();
				}
				m_recorderChannel.SetRecordingFilter( m_currentRecordFilterSettings );
			}
			else if ( m_runningFilterTriggerState.IsFilter )
			{
				m_recorderChannel.ResetRecordingFilter();
			}

			if ( m_currentFilterTriggerState.IsStartTrigger )
			{
				if ( m_runningFilterTriggerState.IsStartTrigger )
				{
					m_recorderChannel.ResetTrigger( TriggerMode.Start );
				}
				m_recorderChannel.SetTrigger( m_currentStartTriggerSettings, TriggerMode.Start );
			}
			else if ( m_runningFilterTriggerState.IsStartTrigger )
			{
				m_recorderChannel.ResetTrigger( TriggerMode.Start );
			}

			if ( m_currentFilterTriggerState.IsStopTrigger )
			{
				if ( m_runningFilterTriggerState.IsStopTrigger )
				{
					m_recorderChannel.ResetTrigger( TriggerMode.Stop );
				}
				m_recorderChannel.SetTrigger( m_currentStopTriggerSettings, TriggerMode.Stop );
			}
			else if ( m_runningFilterTriggerState.IsStopTrigger )
			{
				m_recorderChannel.ResetTrigger( TriggerMode.Stop );
			}

			// The current state is recorded as the running one, so the next call compares against
			// what the channel now holds.
			m_runningFilterTriggerState = m_currentFilterTriggerState;
		}

	    /// <summary>
		/// Executes the display filter.
		/// </summary>
		private void ExecuteDisplayFilter()
		{
			// Acts as a toggle. An idle worker starts a new filter run, and a busy worker is
			// aborted in the else branch.
			if ( ! bwDisplayFilter.IsBusy )
			{
				tsProgressBufferUsage.IsTextVisible = true;
				tsBtnStartRecording.Enabled = ! (DocumentInfo is IToolInfo);
				// update the label
				if ( tsBtnDisplayFilterOnOff.Checked )
				{
					tsBtnDisplayFilterOnOff.Image = Images.EnableDisplayFilterRed;
					SetDisplayFilterToolTip( "FrvwTsbStopDisplayFilterTlt" );
				}
				else
				{
					SetDisplayFilterToolTip( "FrvwTsbApplyDisplayFilterTlt" );
				}
				// The refresh timer runs alongside the worker. The abort branch below stops it.
				timRefreshData.Start();
				bwDisplayFilter.RunWorkerAsync();
				// The method stays here, pumping messages until the worker finishes. UI events,
				// including further clicks that reach the abort branch, are processed during the
				// wait.
				while ( bwDisplayFilter.IsBusy )
				{
					Application.DoEvents();
				}
				SetDisplayFilterToolTip( "FrvwTsbApplyDisplayFilterTlt" );
				Application.DoEvents();
				tsBtnDisplayFilterOnOff.Image = Images.EnableDisplayFilter;			
				tsProgressBufferUsage.IsTextVisible = false;
                tsBtnStartRecording.Enabled = DocumentInfo is IToolInfo;
			}
			else
			{
				SetDisplayFilterToolTip( "FrvwTsbApplyDisplayFilterTlt" );
				Application.DoEvents();
				timRefreshData.Stop();
				// The channel-side abort is requested before the worker is cancelled.
				m_recorderChannel.SetAbortDisplayFilter();
				bwDisplayFilter.CancelAsync();
				// The CheckedChanged handler is detached while Checked is forced back to true, so
				// this change does not start another filter run, and is then reattached.
				tsBtnDisplayFilterOnOff.CheckedChanged -= tsBtnDisplayFilterOnOff_CheckedChanged;
				tsBtnDisplayFilterOnOff.Checked = true;
				tsBtnDisplayFilterOnOff.CheckedChanged += tsBtnDisplayFilterOnOff_CheckedChanged;
				tsBtnDisplayFilterOnOff.Image = Images.EnableDisplayFilter;
				tsProgressBufferUsage.IsTextVisible = false;
			}
		}

		/// <summary>
		/// Sets the tooltip messag of the display filter on toolstrip button.
		/// </summary>
		/// <param name="translationTextKey"> The translation textkey.</param>
		private void SetDisplayFilterToolTip( string translationTextKey )
		{			
			// The resource key is kept in Tag, so ResetDisplayFilterToolTip can apply the same
			// text again later.
			tsBtnDisplayFilterOnOff.ToolTipText = Translation.ResourceManager.GetString( translationTextKey );
			tsBtnDisplayFilterOnOff.Tag = translationTextKey;

			// update the toolstrip button after setting new tooltip
			tsBtnDisplayFilterOnOff.Visible = false;
			tsBtnDisplayFilterOnOff.Visible = true;
		}

		/// <summary>
		/// Resets the toolTip message back to previous message.
		/// </summary>
		private void ResetDisplayFilterToolTip()
		{
			// Nothing happens until SetDisplayFilterToolTip has stored a key at least once.
			if ( tsBtnDisplayFilterOnOff.Tag != null )
			{	
				SetDisplayFilterToolTip( tsBtnDisplayFilterOnOff.Tag.ToString() );
			}
		}

		/// <summary>
		/// Executes the protocol level.
		/// </summary>
		private void ExecuteProtocolLevel()
		{
			// The waiting form reports progress on a 0 to 100 scale. Its work procedure is
			// OnExecuteDisplayFilter, attached below before the start.
			WaitingForm waitingForm = new WaitingForm( Translation.FrvwProtocolLevelTxt, Translation.FrvwApplyProtocolLevelTxt, TorsaZo.Resources.Translation.BtnAbortText, BrandingSettings.Instance.GetBrandingLanguage().Icon, TorsaZo.Resources.Images.bc_logo, 100, WaitingControlSelected.Progress );
		
			waitingForm.WaitingProc += OnExecuteDisplayFilter;
			waitingForm.StartWithoutAbort();
		}

		/// <summary>
		/// Executes the waiting task.
		/// </summary>
		/// <param name="sender"> The object</param>
		/// <param name="e"> The event arguments.</param>
		private void OnExecuteDisplayFilter( object sender, WaitingEventArgs e )
		{
			// save the current frame
			IDisplayFrame currentFrame = m_framesBufferObject.CurrentFrame;
			// The toolbar state is copied into the current state before SetDisplayFilter compares
			// it with the running state.
			m_currentFilterTriggerState.IsDisplayFilter = tsBtnDisplayFilterOnOff.Checked;
			m_currentProtocolLevelState.IsDP = tsBtnDP.Checked;
			m_currentProtocolLevelState.IsFDL = tsBtnFDL.Checked;
			// execute next step
			e.BkgWorkerTask.ReportProgress( 10 );
			// Exceptions from SetDisplayFilter are logged and not rethrown, so the running state
			// is still updated and the buffer still refreshed.
			try
			{
				SetDisplayFilter();
			}
			catch( Exception ex )
			{
				m_logger.Publish( ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel );
			}
			// execute next step
			e.BkgWorkerTask.ReportProgress( 40 );
			// SetDisplayFilter has already assigned m_runningProtocolLevelState; these lines set
			// the DP and FDL fields again from the current state.
			m_runningFilterTriggerState.IsDisplayFilter = m_currentFilterTriggerState.IsDisplayFilter;
			m_runningProtocolLevelState.IsDP = m_currentProtocolLevelState.IsDP;
			m_runningProtocolLevelState.IsFDL = m_currentProtocolLevelState.IsFDL;
			// execute next step
			e.BkgWorkerTask.ReportProgress( 60 );
			// Both buffer calls are marshalled to the UI thread and are skipped when the control
			// has no window handle, since Invoke needs one.
			if ( IsHandleCreated )
			{
				// The frame count is read before the local buffer is refreshed, so the refresh
				// works with the filtered count.
				ExecuteMethodCallback callback = new ExecuteMethodCallback( this.m_framesBufferObject.ReadRecorderFramesCount );
                Invoke( callback );
				// execute next step
				e.BkgWorkerTask.ReportProgress( 80 );
                callback = new ExecuteMethodCallback(this.m_framesBufferObject.RefreshLocalBuffer);
                Invoke( callback );
			}
			
			// The frame that was current before filtering is found again by its frame number,
			// because its row position can change under the new filter. SelectGridRow marshals
			// itself to the UI thread.
			if (currentFrame != null)
			{
			    int index = m_recorderChannel.FindFramePosition( currentFrame.FrameNumber );
                SelectGridRow( index );
			}
			// execute next step
			e.BkgWorkerTask.ReportProgress( 100 );
		}

		/// <summary>
		/// Executes the display filter.
		/// </summary>
		private void ExecuteDisplayFilterTask()
		{
			// save the current frame
            IDisplayFrame currentFrame = m_framesBufferObject.CurrentFrame;
			// Does the same steps as OnExecuteDisplayFilter but reports no progress.
			m_currentFilterTriggerState.IsDisplayFilter = tsBtnDisplayFilterOnOff.Checked;
			m_currentProtocolLevelState.IsDP = tsBtnDP.Checked;
			m_currentProtocolLevelState.IsFDL = tsBtnFDL.Checked;
			try
			{
				SetDisplayFilter();
			}
			catch( Exception e )
			{
				m_logger.Publish( e, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel );
			}
			m_runningFilterTriggerState.IsDisplayFilter = m_currentFilterTriggerState.IsDisplayFilter;
			m_runningProtocolLevelState.IsDP = m_currentProtocolLevelState.IsDP;
			m_runningProtocolLevelState.IsFDL = m_currentProtocolLevelState.IsFDL;
			ExecuteMethodCallback callback;
			// The handle is checked before each step, so a handle destroyed part way through skips
			// the steps that remain.
			if ( IsHandleCreated )
			{
				callback = new ExecuteMethodCallback( this.m_framesBufferObject.ReadRecorderFramesCount );
				Invoke( callback );
			}
			if ( IsHandleCreated )
			{
                callback = new ExecuteMethodCallback(this.m_framesBufferObject.RefreshLocalBuffer);
				Invoke( callback );
			}
			if ( IsHandleCreated )
			{				
                if (currentFrame != null)
				{
					int index = m_recorderChannel.FindFramePosition( currentFrame.FrameNumber );
					SelectGridRow( index );
				}
			}
		}

		/// <summary>
		/// Selects the specified row index in the viewer grid.
		/// </summary>
		/// <param name="rowIndex"> The row index.</param>
		private void SelectGridRow( int rowIndex )
		{
			// This checks the grid's own InvokeRequired and re-enters through Invoke when called
			// off the UI thread.
			if ( dgvFrames.InvokeRequired )
			{
				SelectGridRowCallback d = new SelectGridRowCallback( SelectGridRow );
                Invoke( d, new object[] {rowIndex});
			}
			else
			{
				// The RowCount test adds nothing to the range test, which already fails on an
				// empty grid.
				if ( ( rowIndex >= 0 ) && ( rowIndex < dgvFrames.RowCount ) && dgvFrames.RowCount > 0)
				{
					// Mono does not scroll a new current cell into view as .NET does
					if ( ( rowIndex < dgvFrames.FirstDisplayedScrollingRowIndex ) || ( rowIndex >= dgvFrames.FirstDisplayedScrollingRowIndex + dgvFrames.DisplayedRowCount( false ) ) )
					{
						// For example, with row 100 at the top and 20 rows shown, rows 100 to 119
						// are visible. Row 120 or row 99 is scrolled to the top, while row 110
						// causes no scroll.
						ScrollGridTo( rowIndex );
					}
					// unselect the current cell
					dgvFrames.CurrentCell = null;
					// assign the first cell of the row as currentcell
					dgvFrames.CurrentCell = dgvFrames.Rows[ rowIndex ].Cells[ 0 ];
					// select the current row
					dgvFrames.Rows[ rowIndex ].Selected = true;

				    // The current bookmark follows every successful selection.
				    m_bookmarks.UpdateCurrentBookmark(rowIndex);					
				}
				else
				{
					// An out-of-range index leaves no current cell and no new selection.
					dgvFrames.CurrentCell = null;
				}
			}
		}

		/// <summary>
		/// Take a snapshot of current data.
		/// </summary>
		private void TakeSnapshot()
		{
			// Does nothing while the viewer is closing.
			if ( !m_isClosing )
			{
				// The whole control is disabled once the snapshot worker has been started. If the
				// worker is already busy, it is enabled again at once.
				Enabled = false;

				if ( !bkgWorkerTakeSnapshot.IsBusy )
				{
					bkgWorkerTakeSnapshot.RunWorkerAsync( null );
				}
				else
				{
					Enabled = true;
				}
			}
		}

		/// <summary>
		/// Set the display filter
		/// </summary>
		private void SetDisplayFilter()
		{
		    // The channel filter is cleared first, and only when ResetDisplayFilter finds a reason
		    // to do so.
		    ResetDisplayFilter();
			// if protocolLevel is not FDL1 & DP, or the display filter is set => apply the display filter
			if ( !m_currentProtocolLevelState.IsDP ||  !m_currentProtocolLevelState.IsFDL || m_currentFilterTriggerState.IsDisplayFilter )
			{
				// A filter is set unless both protocol levels are on and the display filter is
				// off. For example, DP off alone is enough to set a filter built from the
				// protocol-level flags.
				m_recorderChannel.SetDisplayFilter(ResetProtocolLevelFlags() ?? m_currentDisplayFilterSettings );
			}

			m_runningProtocolLevelState = m_currentProtocolLevelState;
		}

        /// <summary>
        /// Reset display filter
        /// </summary>
        private void ResetDisplayFilter()
	    {
	        // The reset happens when either protocol level differs from the running one or a
	        // display filter is running. When nothing changed and no filter runs, the channel is
	        // left as it is.
	        if (m_currentProtocolLevelState.IsFDL != m_runningProtocolLevelState.IsFDL ||
	            m_currentProtocolLevelState.IsDP != m_runningProtocolLevelState.IsDP ||
	            m_runningFilterTriggerState.IsDisplayFilter)
	        {
                m_recorderChannel.ResetDisplayFilter();
	        }
	    }

		/// <summary>
		/// Resets the display filter, protocolLevel states.
		/// </summary>
		private void ResetDisplayStates()
		{
			// These defaults (filter off, DP and FDL on) are the combination for which
			// SetDisplayFilter sets no filter.
			tsBtnDisplayFilterOnOff.Checked = false;
			tsBtnDP.Checked = true;
			tsBtnFDL.Checked = true;
		}

		/// <summary>
		/// Resets the protocol level flags.
		/// </summary>
		private FilterSettings ResetProtocolLevelFlags()
		{
			// Duplicate filter data in order to keep the actual filter settings untouched
			FilterSettings protocolLevelSettings = this.m_currentFilterTriggerState.IsDisplayFilter ? 
                                                               (FilterSettings) m_currentDisplayFilterSettings.Clone() : 
                                                               FilterSettings.GetNewInstance();
            
		    // UpdateFilter is applied to the copy or the new instance before any flags are
		    // cleared.
		    FilterSettings.UpdateFilter(protocolLevelSettings);
			// FDL protocol level off
			if ( !m_currentProtocolLevelState.IsFDL )
			{				
				// Five fixed cells of the filter table are zeroed when FDL is off.
				ResetFDLFlags( protocolLevelSettings );

			}
			// DP protocol level off
			if ( !m_currentProtocolLevelState.IsDP )
			{
				// DP and FDL are cleared independently, so both sets of cells are zeroed when both
				// levels are off.
				ResetDPFlags( protocolLevelSettings );
			}

			return protocolLevelSettings;
		}

		/// <summary>
		/// Resets the FDL flags.
		/// </summary>
		private void ResetFDLFlags( FilterSettings protocolLevelSettings )
		{
			protocolLevelSettings.FilterData.Data[2, 0] = 0;
			
			protocolLevelSettings.FilterData.Data[2, 2] = 0;										
			
			protocolLevelSettings.FilterData.Data[5, 8] = 0;

			protocolLevelSettings.FilterData.Data[6, 0] = 0;
			
			protocolLevelSettings.FilterData.Data[6, 255] = 0;
		}

		/// <summary>
		/// Resets the DP flags.
		/// </summary>
		private void ResetDPFlags( FilterSettings protocolLevelSettings )
		{
			// Columns 1 to 41 inclusive are cleared, which is 41 cells of row 6. Column 0 and
			// column 255 of that row are cleared only by ResetFDLFlags.
			for ( int messageIdColumn = 1; messageIdColumn <= 41 ; messageIdColumn++ )
			{
				protocolLevelSettings.FilterData.Data[ 6, messageIdColumn ] = 0;
			}
		}

		/// <summary>
		/// Applies the color settings to the cache.
		/// </summary>
		private static void ApplyFramesGridColorSettings()
		{
			// The row-style cache is rebuilt before the settings are saved.
			FramesGridRowStylesCache.Instance.RefreshCache();
            FrameViewerSettings.Save();
		}

		/// <summary>
		/// Save last used files.
		/// </summary>
		private void ApplyLastUsedFilesSettings()
		{
			// The viewer's last used files are copied into the shared settings instance before the
			// save.
			FrameViewerSettings.Instance.RecordingSettings.LastUsedFiles = m_recordingSettings.LastUsedFiles;
            FrameViewerSettings.Save();
		}

		/// <summary>
		/// Create bookmark.
		/// </summary>
		/// <param name="position"> </param>
		private void CreateBookmark( int position )
		{
			// Bookmarks change only while the viewer is not running. Cell 0 of that row is
			// repainted so the mark appears or disappears.
			if ( !IsRunning )
			{
                m_bookmarks.CreateBookmark(position);
				dgvFrames.InvalidateCell( 0, position );
			}
		}

		/// <summary>
		/// Deletes bookmark.
		/// </summary>
		/// <param name="position"> </param>
		private void DeleteBookmark( int position )
		{
			if ( !IsRunning )
			{
                m_bookmarks.DeleteBookmark(position);
			    dgvFrames.InvalidateCell( 0, position );
			}
		}

		/// <summary>
		/// Prints the frames range
		/// </summary>
		private void PrintFramesRange()
		{
			if ( tsBtnPrint.Enabled && m_framesBufferObject.RecorderFramesCount > 0 )
			{
				IDisplayFrame firstFrame = m_framesBufferObject.RecorderFirstFrame;
				IDisplayFrame lastFrame  = m_framesBufferObject.RecorderLastFrame;

				if ( ( firstFrame != null ) && ( lastFrame != null ) )
				{
					// The selected frames seed the print dialog's default range.
					FramesDataGridViewSelectionInfo selectionInfo = dgvFrames.SelectionInfo;
					IDisplayFrame firstFrameSelected = m_framesBufferObject.GetFrameAtIndex( selectionInfo.FirstSelectedRowIndex );
					IDisplayFrame lastFrameSelected = m_framesBufferObject.GetFrameAtIndex( selectionInfo.LastSelectedRowIndex );

					// When only the last selected row is buffered, the first selected frame is
					// looked up through the recorder instead.
					if ( ( firstFrameSelected == null ) && ( lastFrameSelected != null ) )
					{
						firstFrameSelected = m_framesBufferObject.RecorderFirstFrameSelected( selectionInfo.FirstSelectedRowIndex );
					}

                    // Each missing end of the selection falls back to the first or last frame of
                    // the recording.
                    FrameViewerPrintParametersForm frmPrintParameters = new FrameViewerPrintParametersForm( firstFrame.FrameNumber, lastFrame.FrameNumber, ( firstFrameSelected ?? firstFrame ).FrameNumber, ( lastFrameSelected ?? lastFrame ).FrameNumber );
					if ( frmPrintParameters.ShowDialog() == DialogResult.OK )
					{
						int index = (int) frmPrintParameters.StartFrameNumber;
						// Despite its name, "length" holds the end frame number, so the worker
						// receives the start and end frame numbers.
						int length = (int) frmPrintParameters.EndFrameNumber ;
                        bwGetPrintFrames.RunWorkerAsync(new int[2] {index, length});
					}
					// The dialog is disposed whether or not it was confirmed.
					frmPrintParameters.Dispose();
				}
			}
		}

		/// <summary>
		/// Updates the selection diff/idle info.
		/// </summary>
		private void UpdateSelectionDiffIdleTime()
		{
            bool show = false;
            var selectionInfo = dgvFrames.SelectionInfo;
            // Only selections of two or more rows are shown. For example, rows 5 to 9 pass because
            // 9 - 5 = 4, while a single row gives 0 and hides the labels.
            if (selectionInfo.LastSelectedRowIndex - selectionInfo.FirstSelectedRowIndex > 0)
            {
                var firstFrame = m_framesBufferObject.GetFrameAtIndex(selectionInfo.FirstSelectedRowIndex);
                var lastFrame = m_framesBufferObject.GetFrameAtIndex(selectionInfo.LastSelectedRowIndex);

                if ( ( firstFrame == null ) && ( lastFrame != null ) )
			    {
			    	// The same fallback as in PrintFramesRange applies when the first selected
			    	// frame is not buffered.
			    	firstFrame = m_framesBufferObject.RecorderFirstFrameSelected( selectionInfo.FirstSelectedRowIndex );
			    }

			    if ( ( firstFrame != null ) && ( lastFrame != null ) )
			    {                    
                    tsStatusFramePositions.Text = Translation.FrvwStatusFramePositionsFormat(firstFrame.FrameNumber, lastFrame.FrameNumber);
                    tsStatusFramesDiffTime.Text = Translation.FrvwStatusFramesDiffTimeFormat(TorsaZo.Wrappers.DateTimeFormatters.TimeDeltaSecondsFormatter.DiffDeltaTimeSec(firstFrame, lastFrame));
                    // The idle time also depends on the file header's date and baud rate.
                    tsStatusFramesIdleTime.Text = Translation.FrvwStatusFramesIdleTimeFormat(TorsaZo.Wrappers.DateTimeFormatters.TimeIdleSecondsFormatter.DiffIdleTimeSec(m_recorderFileHeader.DateTime, m_recorderFileHeader.BaudRate, firstFrame, lastFrame));
                    show = true;
			    }
            }
            // The three status labels always share one visibility, which is false unless both
            // frames were found.
            tsStatusFramePositions.Visible =  show;
			tsStatusFramesDiffTime.Visible = show;
			tsStatusFramesIdleTime.Visible = show;
        }

		/// <summary>
		/// Searches the frames with component SearchFrame.
		/// </summary>
		private void SearchFrames()
		{
			try
			{
                // The search path comes from the last used files, or is empty when none are
                // stored.
                m_frmEditSearch = new SearchSettingsForm(m_currentSearchSettings, (m_recordingSettings.LastUsedFiles != null) ? m_recordingSettings.LastUsedFiles.SearchPath : string.Empty, SearchMode.Search);

				// connect to edit searchEventHandler
				m_frmEditSearch.SearchFrame += OnSearchFrame;
				
				if ( dgvFrames.RowCount > 0) // only for online or loaded files
				{
					// Initialize receives the last search arguments. When it fails, the form is
					// disposed without being shown.
					if ( m_frmEditSearch.Initialize( m_searchFrameEventArgs ) )
					{
						// The search button stays disabled until CleanupSearchReference releases
						// the form.
						tsBtnSearch.Enabled = false;
						// Disposing the form later runs CleanupSearch, which releases the
						// reference.
						m_frmEditSearch.Disposed += CleanupSearch;
						m_frmEditSearch.Show( this );
						m_frmEditSearch.BringToFront();
						m_frmEditSearch.Hold();
					}
					else
					{
						DisposeUnshownSearchForm();
					}
				}
				else
				{
					DisposeUnshownSearchForm();
				}
			}
			finally
			{
				// This finally block releases only a form that is disposing or disposed, so a form
				// that is still open keeps its reference.
				CleanupSearchReference();
			}
		}

		/// <summary>
		/// Releases a search form that was created but not shown.
		/// </summary>
		private void DisposeUnshownSearchForm()
		{
			// The handler is detached before disposing, and the reference is set to null so the
			// finally block sees no form.
			m_frmEditSearch.SearchFrame -= OnSearchFrame;
			m_frmEditSearch.Dispose();
			m_frmEditSearch = null;
		}

		/// <summary>
		/// Handles viewer events on viewer activation.
		/// </summary>
		/// <param name="isViewerActive"> Indicates when the viewer is becoming active or is losing his activation state.</param>
		protected override void OnActivated( bool isViewerActive )
		{
			base.OnActivated( isViewerActive );

			// handle search frame form activation only if exists
			if ( m_frmEditSearch != null )
			{
				// The search form follows the viewer's activation, shown when the viewer becomes
				// active and hidden when it loses activation.
				if ( isViewerActive )
				{
					m_frmEditSearch.Show();
					m_frmEditSearch.BringToFront();
				}
				else
				{
					m_frmEditSearch.SendToBack();
					m_frmEditSearch.Hide();
				}
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Cleanup the edited search form.
		/// </summary>
		/// <param name="sender"> The sender object.</param>
		/// <param name="e"> The event arguments.</param>
		private void CleanupSearch( object sender, EventArgs e )
		{
			CleanupSearchReference();
		}

		/// <summary>
		/// Check and set to null the edited search reference.		
		/// </summary>
		private void CleanupSearchReference()
		{
			// Only a form that is disposing is released (under Mono, Disposing is false already
			// when Disposed is raised). Its last file name is saved after OK, and only if it changed.
			if ( ( m_frmEditSearch != null ) && ( m_frmEditSearch.Disposing || m_frmEditSearch.IsDisposed ) )
			{
				// The last used file name is saved only after OK, and only when it is not empty
				// and differs from the stored one.
				if ( m_frmEditSearch.DialogResult == DialogResult.OK )
				{
                    string fileName = Path.GetFileName(m_frmEditSearch.SearchFilePath);
                    if (!string.IsNullOrEmpty(fileName) && fileName != m_recordingSettings.LastUsedFiles.Search)
					{
						m_recordingSettings.LastUsedFiles.Search = fileName;
						ApplyLastUsedFilesSettings();
					}
				}

				// disconnect from edit searchEventHandler
				m_frmEditSearch.Disposed -= CleanupSearch;
				m_frmEditSearch = null;

				// The search button disabled by SearchFrames is enabled again here.
				tsBtnSearch.Enabled = true;
			}
		}
        #endregion 
        
        #region  UseMode Methods
        /// <summary>
        /// Sets the recordingType.
        /// </summary>
	    private void SetRecordingType()
	    {
	        // Only tool documents choose a recording type.
	        if (DocumentInfo is IToolInfo)
	        {
	            if (tsCmbRecordingType.SelectedIndex < 0 && tsCmbRecordingType.Items.Count > 0)
	            {
	                // With no selection, the first item in the list is chosen.
	                tsCmbRecordingType.SelectedIndex = 0;
	            }

	            var item = tsCmbRecordingType.SelectedItem as EnumDescriptor;

                // An item that is not an EnumDescriptor leaves everything unchanged.
                if (item != null)
                {
                    m_recordingType = (RecordingType)item.EnumValue;

                    switch (m_recordingType)
                    {
                        case RecordingType.RECORDING_INSTANT:
                            // A new button state is created and the buffer cleared only on a
                            // change of type. Choosing the same type again keeps the buffered
                            // frames.
                            if (!(m_viewerButtonState is FrameViewerButtonStateOnline))
                            {
                                 m_viewerButtonState = new FrameViewerButtonStateOnline(this);
                                 m_framesBufferObject.Clear();
                                 m_framesBufferObject.SetInstantBufferParameters();                                     
                            }
                            tsSepSearch.Visible = true;
                            tsMenuItemInstantRecording.Checked = true;
                            tsMenuItemLongTermTecording.Checked = false;
                            break;
                        case RecordingType.RECORDING_LONG_TERM:
                            if (!(m_viewerButtonState is FrameViewerButtonStateOnlineLongTerm))
                            {
                                // A switch to long-term recording also applies the long-term
                                // settings after the buffer is cleared.
                                m_viewerButtonState = new FrameViewerButtonStateOnlineLongTerm(this);
                                m_framesBufferObject.Clear();
                                UpdateLongTermSettings();
                                 
                            }
                            tsSepSearch.Visible = false;
                            tsMenuItemInstantRecording.Checked = false;
                            tsMenuItemLongTermTecording.Checked = true;
                            break;
                    }

                    // Both state calls run for every type; any enum value not matched by the
                    // switch keeps the existing button state.
                    m_viewerButtonState.SetInitialState();
                    m_viewerButtonState.SetViewDataState();
                }
	        }
	    }
        #endregion
    }
}
