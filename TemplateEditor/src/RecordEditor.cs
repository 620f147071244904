using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;
using System.Text;
using System.Data;
using System.Collections.Specialized;
using MacroEventLib;
using System.Security.Principal;
using UtilityLib;



namespace TemplateEditor
{
	public partial class RecordEditor : System.Windows.Forms.Form	
	{
		#region Public Functions
		//pub
		//Sets the message on the screen indicating the authority is in distribution
		//so the user can see it even when the full edit is not displayed
		public void SetAuthorityInDistributionMessage()
		{
			string sMessage=GetMessageString("sysInDistribution");
			SetAuthorityStatusDisplay(sMessage);
		}

		public void SetAuthorityDeletedMessage()
		{
			string sMessage=GetMessageString("sysDeletedRecord");
			SetAuthorityStatusDisplay(sMessage);
		}

		public void SetAuthorityStatusDisplay(string sText)
		{
			// The status line exists only for music and sound bibliographic records; any other
			// record ignores the text.
			if (m_ConstEditArray!=null && m_RecordClassType == Utility.RecordClassType.Bib)
			{
				if(	m_RecordMediaType == Utility.RecordMediaType.Music || 
					m_RecordMediaType == Utility.RecordMediaType.Sound )
				{
					MarcTextBox omt = (MarcTextBox)m_ConstEditArray[2];
					if(omt != null)
					{
						// m_bAuthStatusSet is set only when the text was actually placed.
						m_bAuthStatusSet = true;
						omt.Text = sText;
					}
				}
			}
		}
		public string GetAuthorityStatusDisplay()
		{
			string sText = null;
			if (m_ConstEditArray!=null && m_RecordClassType == Utility.RecordClassType.Bib)
			{
				if(	m_RecordMediaType == Utility.RecordMediaType.Music || 
					m_RecordMediaType == Utility.RecordMediaType.Sound )
				{
					MarcTextBox omt = (MarcTextBox)m_ConstEditArray[2];
					if(omt != null)
					{
						sText = omt.Text;
					}
				}
			}
			return sText;
		}
		//pub
		//Sets the print job save file number that the copy will be moved into when it is finished printing
		//This is how a supervisor can manage the incoming print jobs.
		//The supervisor can while the jobs are printing save the batch of print jobs in an unused file slot.
		//The print jobs can then be retrieved later to make corrections or for other reasons
		public void SetSaveFileNumberDisplay(string sSaveFileNumber, string sExpiresDate)
		{
			if(	m_ConstEditArray != null &&  
				sSaveFileNumber != null && 
				Utility.IsNumeric(sSaveFileNumber) && 
				int.Parse(sSaveFileNumber) > 0 )
			{
				m_bShowSaveFileNumber = true;
				Label ol = null;
				MarcTextBox omt = null;
				// The expiry date label and edit are shown only when expiry days are enabled.
				if( m_bShowExpiresDays)
				{
					ol = (Label)m_ConstLabelArray[5];
					if(ol != null)
						ol.Show();
					omt = (MarcTextBox)m_ConstEditArray[5];
					if(omt != null)
					{
						omt.Show();
						omt.Text = sExpiresDate;
					}
				}
				ol = (Label)m_ConstLabelArray[3];
				if(ol != null)
					ol.Show();
				omt = (MarcTextBox)m_ConstEditArray[3];
				if(omt != null)
				{
					// ReadOnly is lifted only for the assignment and set back, so the user cannot
					// edit the slot number.
					omt.ReadOnly = false;
					omt.Text = sSaveFileNumber;
					omt.ReadOnly = true;
					omt.Show();
					omt.BorderStyle = BorderStyle.None;
				}
			}
		}
		//pub
		//Hides the print job numbers when editing saved print jobs
		public void HideSaveFileNumberDisplay()
		{
			if(m_ConstEditArray != null)
			{
				MarcTextBox omt = null;
				Label ol = null;
				m_bShowSaveFileNumber = false;
				ol = (Label)m_ConstLabelArray[5];
				if(ol != null)
					ol.Hide();
				omt = (MarcTextBox)m_ConstEditArray[5];
				if(omt != null)
				{
					omt.Hide();
					omt.Text = "";
				}
				ol = (Label)m_ConstLabelArray[3];
				if(ol != null)
					ol.Hide();
				omt = (MarcTextBox)m_ConstEditArray[3];
				if(omt != null)
				{
					omt.ReadOnly = false;
					omt.Text = "";
					omt.Hide();
					omt.BorderStyle = BorderStyle.None;
				}
				else
					omt.Text = "";
			}
			Reformat();
		}
		//pub
		//Used by supervisors to see waht instiutions a print job is slated for.
		public void SetSubmittedDisplay(bool bShow, string sInstList, bool bReformat)
		{
			if(m_ConstEditArray != null)
			{
				Label ol = (Label)m_ConstLabelArray[6];
				if(ol != null)
				{
					if(bShow)
					{
						ol.Show();
						m_bShowSubmittedDisplay = true;
					}
					else
					{
						ol.Hide();
						m_bShowSubmittedDisplay = false;
					}
				}
				
				MarcTextBox omt = (MarcTextBox)m_ConstEditArray[6];
				if(omt != null)
				{
					if(bShow)
					{
						omt.ReadOnly = false;
						omt.Text = sInstList;
						omt.ReadOnly = true;
						omt.Show();
						omt.BorderStyle = BorderStyle.None;
					}
					else
					{
						omt.ReadOnly = false;
						omt.Text = "";
						omt.Hide();
						omt.BorderStyle = BorderStyle.None;
					}
				}
				if(bReformat)
					Reformat();
			}
		}
		//pub
		//Returns the string representation for a print job slot, used when editing a print job
		//it is passed to the printer.
		public string GetSaveFileSlotDisplay()
		{
			string sRV="";
			string sLabel="";
			string sText="";
			Label ol = (Label)m_ConstLabelArray[3];
			if(ol != null)
				sLabel = ol.Text;
			MarcTextBox omt = (MarcTextBox)m_ConstEditArray[3];
			if(omt != null)
				sText = omt.Text;
			// Only a visible slot label produces text, otherwise the result is empty.
			if(ol.Visible)
			{
				sRV = sLabel+" "+sText;
			}
			return sRV;
		}
		public string GetSaveFileExpiresDisplay()
		{
			string sRV="";
			string sLabel="";
			string sText="";
			Label ol = (Label)m_ConstLabelArray[5];
			if(ol != null)
				sLabel = ol.Text;
			MarcTextBox omt = (MarcTextBox)m_ConstEditArray[5];
			if(omt != null)
				sText = omt.Text;
			if(ol.Visible)
			{
				sRV = sLabel+" "+sText;
			}
			return sRV;
		}
		//pub
		//Modified property indicates that this record in memory has been changed and should be save upon close
		public bool Modified
		{
			get{
					return m_bModified;
				}
			set{
					bool bStart = m_bModified;
					m_bModified = value;
					// The activation fires only when the flag really changes, so the main form
					// retitles once per change.
					if(value != bStart)//Changing the indicator requires an update of the window title indicating that 
						//the record has changed
						//Perform an activate so the main form updates.
					{
						FireWindowActivation(true, false);
					}
				}
		}
		internal bool ModifiedInternal
		{
			get{
					return m_bModified;
				}
			set{
					bool bStart = m_bModified;
					m_bModified = value;
					// Any internal change clears m_bFinalActionPerformed, so a final action must
					// be repeated after further edits.
					if(m_bModified)
						m_bFinalActionPerformed = false;
					if(value != bStart)//Changing the indicator requires an update of the window title indicating that 
										//the record has changed
										//Perform an activate so the main form updates.
					{
						FireWindowActivation(true, false);
					}
				}
		}
		public void SetModifiedIndicatorsOff()
		{
			ModMarcBox mmb = null;
			if(m_ModIndicatorArray != null)
			{
				for(int i = 0; i < m_ModIndicatorArray.Count; i++)
				{
					mmb = (ModMarcBox)m_ModIndicatorArray[i];
					if(mmb != null)
						mmb.Modified = false;
				}
			}
		}
		//pub
		//Modified property indicates if fixed fields in memory have been changed
		public bool FixedFieldsModified
		{
			get{
					bool bRV = false;
					if(m_FixFieldModIndicator != null)
					{
						bRV = m_FixFieldModIndicator.Modified;
					}
					return bRV;
				}
			set{
					if(m_FixFieldModIndicator != null)
					{
						m_FixFieldModIndicator.Modified = value;
						// Setting the fixed field indicator also sets the record level flag, so
						// clearing it here clears the whole record's flag too.
						ModifiedInternal = value;
					}
				}
		}
		//pub
		//MacroRecording is set to true when the native macro recording keyboard sequence is selected.
		//See keyboard options in GenStarter
		public bool MacroRecording
		{
			get{return m_bMacroRecording;}
			set{
					// Recorded keys are sent only when recording goes from on to off.
					bool bSend = (m_bMacroRecording && !value);
					m_bMacroRecording = value;
					if(bSend && m_MacroDispatcher != null)
						m_MacroDispatcher.SendRecordedKeys();
				}
		}
		//pub
		//MacroRecordPause is set to true when the keys for pause macro recording are pressed
		//to halt keystrokes for confidential user id's.
		public bool MacroRecorderPause 
		{
			get { return m_bMacroRecorderPause;}
			set{
					m_bMacroRecorderPause = value;
				}
		}
		//pub
		//The "SelectedText" property returns true if the active Editor has selected text.
		public bool SelectedText
		{
			get{return CheckForSelectedText();}
		}
		//pub
		//The "CanPaste" method returns true if text is selected and assumes the 
		//focus is in an active editor.
		public bool CanPaste()
		{
			bool bRV = false;
			MarcTextBox OMT = GetActiveControl() ;
			if(OMT != null)
				if(CheckForClipboardText() && !OMT.ReadOnly)
					bRV = true;
			return bRV;
		}
		//pub
		//The "CanCut" method returns true if text is selected and assumes the 
		//focus is in an active editor.
		public bool CanCut()
		{
			bool bRV = false;
			MarcTextBox OMT = GetActiveControl() ;
			if(OMT != null)
				if(CheckForSelectedText() && !OMT.ReadOnly)
					bRV = true;
			return bRV;
		}
		public int SearchReplacementCount
		{
			set{m_nSearchReplacements = value;}
			get{return m_nSearchReplacements;}
		}
		//pub
		//Links the external macro event in Genstart to this editor to make native macro 
		//calls.  This function is called by the main program when the window is opened
		public void AddMacroEvent(MacroEventReceiver fr)
		{
			m_FireMacroEvent = fr; 
			if(m_MacroDispatcher == null)
				m_MacroDispatcher = new MacroDispatcher(this);
			m_MacroDispatcher.MacroEvent = fr;
		}
		//pub
		//Links a delegate in the native app GenStarter to this editor so that the
		//keyboard can click a button for testing of pending requests, which is in the GenStarter
		public void AddForwardKeyEvent(ForwardKeyEvent fr)
		{
			m_ForwardKeyEvent = fr;
		}
		public void AddLinkEvent(LinkEventReceiver linkEvent)
		{
			m_FireLinkEvent = linkEvent;
		}
		public void AddInsertKeyEvent(InsertKeyEventReceiver insertKeyEvent)
		{
			m_FireInsertKeyEvent = insertKeyEvent;
		}
		//This delegate is a way to call back to the parent to activate the window when the user focus changes editors, the
		//indicator box, opens a menu, changes the record etc.
		public void AddWindowActivationEvent(WindowActivationEventReceiver windowActivationEvent)
		{
			m_WindowActivationEvent = windowActivationEvent; 
		}
		public void AddWContextMenuEvent(ContextMenuEventReceiver contextMenuEvent)
		{
			m_ContextMenuEvent = contextMenuEvent;
		}
		public void AddDigitalContentEvent(DigitalContentEventReceiver digitalContentEvent)
		{
			m_DigitalContentEvent = digitalContentEvent;
		}
		public void AddRecordTypeChangeEvent(RecordTypeChangeEventReceiver recordTypeChangeEventReceiver)
		{
			m_RecordTypeChangeEventReceiver = recordTypeChangeEventReceiver;
		}
		public void AddWindowClosingEvent(WindowClosingEventReceiver closingEvent)
		{
			m_FireClosingEvent = closingEvent;
		}
		//pub
		//This function sets the current culture for the window to perform all tasks. Using the user properties
		//to determine the window level.
		public void SetEditorCulture(CultureInfo ci)
		{
			m_CI = null;
			m_CI = ci;
		}
		//pub
		//Determines if undo is possible
		public bool CanUndo()
		{
			bool bRV = false;;
			MarcTextBox omt = null;
			if(m_FixedEditArray.ActiveArray)
			{
				omt = GetFixedArrayEdit(this.m_nCurrentFixField);
				if(omt != null)
				{
					bRV = omt.CanUndo;
				}
			}
			else
			{
				omt = GetActiveItem(this.CurrentVarField);
				if(omt != null)
					if(omt != null)
					{
						bRV = omt.CanUndo;
					}
			}
			return bRV;
		}
		//pub
		//Performs an undo last operation
		public void UndoEditor()
		{
			MarcTextBox omt = null;
			if(m_FixedEditArray.ActiveArray)
			{
				omt = GetFixedArrayEdit(this.m_nCurrentFixField);
				if(omt != null)
				{
					// Change events are suspended around Undo so restoring text is not tracked as
					// a new edit.
					ChangeEvent = false;
					omt.Undo();
					ChangeEvent = true;
				}
			}
			else
			{
				omt = GetActiveItem(this.CurrentVarField);
				if(omt != null && omt.CanUndo)
				{
					ChangeEvent = false;
					omt.Undo();
					ChangeEvent = true;
				}
			}
			ResizeControls();
		}
		//pub
		//Returns true if the curently selected field is capable of being moved up one position in the record.
		public bool CanMoveUp
		{
			get{
					bool bRV=false;
					// Moving is only allowed while the variable fields, not the fixed or constant
					// edits, are active.
					if(!m_FixedEditArray.ActiveArray && !m_ConstEditArray.ActiveArray)
						if(m_nCurrentVarField > 0)
							bRV = true;
					return bRV;
				}
		}
		//pub
		//Returns true if the currently selected field is capable of being moved down one position in the record. 
		public bool CanMoveDown
		{
			get{
					bool bRV=false;
					if(!m_FixedEditArray.ActiveArray && !m_ConstEditArray.ActiveArray)
						if(m_nCurrentVarField < FieldCount-1)
							bRV = true;
					return bRV;
				}
		}
		//pub
		//Clears the editors focus, text, removes all the variable fields from memory, and clears the fixed fields.
		//to start a new empty record.
		public void ClearRecord()
		{
			ClearRecord(false);
		}
		//pub
		//Clears the editors focus, text, removes all the variable fields from memory
		//and clears the fixed fields to start a new empty record.  If the "bRemoveFields" is
		//false then the variable fields are simply blanked, leaving the variable field array 
		//in memory.
		public void ClearRecord(bool bRemoveFields)
		{
			// Change events are off while clearing so the clearing itself is not tracked as user
			// edits.
			ChangeEvent = false;
			if(bRemoveFields)
			{
				VarSelectPanel.Hide();
				FixSelectPanel.Hide();
				if(IsValidArrays)
				{
					m_ModIndicatorArray.ClearAll();
					m_MarcTagArray.ClearAll();
					m_Indicator1Array.ClearAll();
					m_Indicator2Array.ClearAll();
					m_MarcTextArray.ClearAll();
				}
				FieldCount = 0;
				CurrentVarField = -1;
				// Fixed fields and the record flag are reset before the arrays are dropped,
				// leaving the record unmodified.
				FixedFieldsModified = false;
				ClearFixedFields();
				ModifiedInternal = false;
				m_ModIndicatorArray = null;
				m_MarcTagArray   = null;
				m_Indicator1Array = null;
				m_Indicator2Array = null;
				m_MarcTextArray   = null;
				System.GC.Collect();
			}
			ChangeEvent = true;
		}
		//pub
		//Re-points the "CurrentVarField" property when a variable field is removed from the record
		//so that the caret will remain in the same position visually even though the
		//field has been moved to another postion in the filed array.
		public void AdjustCurrentField(int nFieldDeleted)
		{
			// Only deletions above the current field shift it up; the result is kept at 0 or
			// above.
			if(nFieldDeleted < CurrentVarField)
			{
				CurrentVarField--;
				if(CurrentVarField < 0)
					CurrentVarField = 0;
			}
		}
		//Removes all the unused variable fields from the record
		public void DeleteUnusedFields(bool bDeleteUnmodifiedToo)
		{
			ModMarcBox omm=null;
			MarcTextBox omt = null;
			MarcTextBox omt2 = null;
			MarcTextBox omt3 = null;
			MarcTextBox omt4 = null;
			int nI = 0;
			int nCount = 0;
			// Fields are walked from the end so removing one does not shift the indexes still to
			// be visited.
			nI = FieldCount - 1;
			while(nI >=0)
			{
				omt = (MarcTextBox)m_MarcTagArray[nI];
				omt4 = (MarcTextBox)m_MarcTextArray[nI];
				omm = (ModMarcBox)m_ModIndicatorArray[nI];
				if(omt4 != null && omt != null && omm != null && FieldCount > 1)
				{
					string sText = omt4.Text;
					if(sText != null)
					{
						sText.Trim();
						// Trim's result is discarded, so only truly empty text counts as empty
						// here.
						if(sText.Length == 0 || (!omm.Modified && bDeleteUnmodifiedToo != false))
						{
							// The last remaining field is never removed; its editors are cleared
							// instead, so the record keeps at least one field.
							if(FieldCount-nCount > 1)
							{
								nCount++;
								m_ModIndicatorArray.Remove(nI);
								m_MarcTagArray.Remove(nI);
								m_Indicator1Array.Remove(nI);
								m_Indicator2Array.Remove(nI);
								m_MarcTextArray.Remove(nI);
							}
							else
							{
								ChangeEvent = false;
								omt = (MarcTextBox)m_MarcTagArray[nI];
								omt2 = (MarcTextBox)m_Indicator1Array[nI];
								omt3 = (MarcTextBox)m_Indicator2Array[nI];
								omt4 = (MarcTextBox)m_MarcTextArray[nI];
								if(omt != null && omt2 != null && omt3 != null && omt4 != null)
								{
									omt4.Clear();
									omt.Clear();
									omt2.Clear();
									omt3.Clear();
								}
								ChangeEvent = true;
							}
						}
					}
				}
				nI--;
			}
			// FieldCount is reduced once after the loop, so the FieldCount > 1 test inside the
			// loop still sees the starting count.
			FieldCount-=nCount;
			if(m_bComboActive)
				SetActiveItem(RecordEditor.MarcColumn.Tag,0,0,false);
			else
			{
				int nGetFocus = GetFocusIndex();
				if(nGetFocus != -1)
					CurrentVarField = nGetFocus;
				else
					CurrentVarField = 0;
			}
			ResizeControls();
			PaintHighLight();
		}
		public bool DeleteFieldInstance(string sTag, int nInstance)
		{
			bool bRV = false;
			int nIdx = 0;
			nIdx = GetTagInstance(sTag, nInstance);
			if(nIdx != -1)
			{
				bRV = DeleteField(nIdx, false);
			}
			return bRV;
		}
		public bool SelectFieldInstance(string sTag, int nInstance)
		{
			bool bRV = false;
			int nIdx = GetTagInstance(sTag, nInstance);
			if(nIdx != -1)
			{
				ActivateField(nIdx);
				bRV = true;
			}
			return bRV;
		}
		public string GetFieldInstance(string sTag, int nInstance)
		{
			string sRV = "";
			int nIdx = GetTagInstance(sTag, nInstance);
			if(nIdx != -1)
			{
				sRV = GetFieldText(nIdx);
			}
			return sRV;
		}
		//Returns the field index of the given occurrence (1 based) of a tag, or -1 when not found
		public int GetTagInstance(string sTag, int nInstance)
		{
			MarcTextBox omt = null;
			int nCount = 0;
			int nRV = -1;
			// The loop does not stop on a match, but only the occurrence equal to nInstance is
			// stored; an nInstance of 0 or below never matches.
			for(int nI = 0; nI < FieldCount; nI++)
			{
				omt = (MarcTextBox)m_MarcTagArray[nI];
				if(omt != null && omt.Text == sTag)
				{
					nCount++;
					if(nInstance == nCount)
						nRV = nI;
				}
			}
			return nRV;
		}
		public string GetFieldText(int nIdx)
		{
			string sRV = "";
			if(nIdx < 0 || nIdx > FieldCount-1)
				return sRV;
			ModMarcBox omm=null;
			MarcTextBox omt = null;
			MarcTextBox omt2 = null;
			MarcTextBox omt3 = null;
			MarcTextBox omt4 = null;
			string sModHeader = "";
			omm = (ModMarcBox)m_ModIndicatorArray[nIdx];
			omt = (MarcTextBox)m_MarcTagArray[nIdx];
			omt2= (MarcTextBox)m_Indicator1Array[nIdx];
			omt3 = (MarcTextBox)m_Indicator2Array[nIdx];
			omt4 = (MarcTextBox)m_MarcTextArray[nIdx];
			if(omt != null && omm != null && omt2 != null && omt3 != null && omt4 != null)
			{
				// Header is 2 for an added field, 1 for modified, 0 otherwise.
				if(omm.Added)
					sModHeader = "2";
				else if(omm.Modified)
					sModHeader = "1";
				else
					sModHeader = "0";
				sRV = string.Format(m_cMOD_FIELD_FORMAT, sModHeader, omt.MarcText, omt2.MarcText, omt3.MarcText, omt4.Text);
			}
			return sRV;
		}
		public void GetReadOnlyVarFieldStatuses(ref bool[] abFlags)
		{
			ModMarcBox omm=null;
			MarcTextBox omt = null;
			MarcTextBox omt2 = null;
			MarcTextBox omt3 = null;
			MarcTextBox omt4 = null;
			int nI = 0;
			// The caller's array must already be FieldCount long; otherwise nothing is written.
			if(abFlags == null || abFlags.GetLength(0) != this.FieldCount)
				return;
			while(nI < FieldCount)
			{
				omm = (ModMarcBox)m_ModIndicatorArray[nI];
				omt = (MarcTextBox)m_MarcTagArray[nI];
				omt2 = (MarcTextBox)m_Indicator1Array[nI];
				omt3 = (MarcTextBox)m_Indicator2Array[nI];
				omt4 = (MarcTextBox)m_MarcTextArray[nI];
				if(omt != null && omm != null && omt2 != null && omt3 != null && omt4 != null)
				{
					// A field counts as read only only when all four of its editors are.
					if(omt.ReadOnly && omt2.ReadOnly && omt3.ReadOnly && omt4.ReadOnly)
						abFlags[nI] = true;
					else
						abFlags[nI] = false;
				}
				nI++;
			}
		}

		public StringCollection GetVarFields()
		{
			return GetVarFields(false);
		}
		//This function returns a concatenated variable field collection that can
		//be sent to the correction request form, or others as necessary
		public StringCollection GetVarFields(bool bAppendLinkingNumber)
		{
			ModMarcBox omm=null;
			MarcTextBox omt = null, omt2 = null, omt3 = null, omt4 = null;
			int nI=0;
			StringCollection hFields = new StringCollection();
			string sModHeader = "";
			StringBuilder osb = new StringBuilder();
			// The caret is remembered before the fields leave, so RestoreRememberedPosition can
			// put it back after the correction request returns.
			RememeberCurrentPosition();
			nI=0;
			while(nI < FieldCount)
			{
				omm = (ModMarcBox)m_ModIndicatorArray[nI];
				omt = (MarcTextBox)m_MarcTagArray[nI];
				omt2= (MarcTextBox)m_Indicator1Array[nI];
				omt3 = (MarcTextBox)m_Indicator2Array[nI];
				omt4 = (MarcTextBox)m_MarcTextArray[nI];
				if(omt != null && omm != null && omt2 != null && omt3 != null && omt4 != null)
				{
					sModHeader ="";
					// The first header character is 2 for added, 1 for modified, 0 otherwise; the
					// second is 1 when the text is a Dewey type link.
					if(omm.Added)
						sModHeader += "2";
					else if(omm.Modified)
						sModHeader +="1";
					else
						sModHeader +="0";
					if(omt4.DeweyTypeLink)
						sModHeader += "1";
					else
						sModHeader += "0";
					string stag = omt.MarcText.Trim();
					// Tags are padded to three characters with '∎' so every field has a
					// fixed-width tag position.
					stag = stag.PadRight(3,'∎');
					string sText = omt4.MarcText;
					sText = Utility.RemoveDirectionCodes(sText);
					sText = Utility.CheckURLStrings(sText);
					// The link id is appended so fields from several records can be grouped into
					// one larger record.
					if(bAppendLinkingNumber) //For those record that will be grouped together to build a larger record
					{
						sText += string.Format("!~~L={0}~~!", omt.LinkID);
					}
					// Controlled headings send the raw heading text unless a modified Dewey link,
					// which sends the edited text instead.
					if(omt4.ControlledHeading)
					{
						if(omt4.DeweyTypeLink && omm.Modified)
						{
							osb.Append(string.Format(m_cFIELD_FORMAT, sModHeader, stag, omt2.MarcText, omt3.MarcText, sText));
						}
						else
							osb.Append(string.Format(m_cFIELD_FORMAT, sModHeader, stag, omt2.MarcText, omt3.MarcText, omt4.RawHeadingFieldText));
					}
					else
						osb.Append(string.Format(m_cFIELD_FORMAT, sModHeader, stag, omt2.MarcText, omt3.MarcText, sText));
				}
				// One entry is added per field even when an editor is missing, so the collection
				// index always matches the field index, with an empty string for such fields.
				string sField = osb.ToString();
				hFields.Add(sField);
				osb.Remove(0,osb.Length);
				nI++;
			}
			return hFields;
		}
		//pub
		//Used to remember which textbox has the caret, so that when the fields are sent to the 
		//correction request that the text can be positioned visually after that process.
		public void ResetRememeberedPosition()
		{
			m_sRememberedFieldText = "";
			m_nRememberedBox = -1;
			m_nRememberedPosition = -1;
		}
		//pub
		//Used to remember which textbox has the caret, so that when the fields are sent to the 
		//correction request that the text can be positioned visually after that process.
		public void RememeberCurrentPosition()
		{
			MarcTextBox omt1, omt2, omt3, omt4;
			bool bSet = false;
			m_sRememberedFieldText="";
			for(int nI = 0; nI < FieldCount && !bSet; nI++)
			{
				omt1 = (MarcTextBox)m_MarcTagArray[nI];
				omt2 = (MarcTextBox)m_Indicator1Array[nI];
				omt3 = (MarcTextBox)m_Indicator2Array[nI];
				omt4 = (MarcTextBox)m_MarcTextArray[nI];
                if (omt1 != null && omt2 != null && omt3 != null && omt4 != null)
                {
					if(omt1.Focused)
					{
						m_sRememberedFieldText = omt1.Text+omt2.Text+omt3.Text+omt4.Text;
						m_nRememberedBox = 0;
						m_nRememberedPosition = omt1.SelectionStart;
						bSet = true;
					}
					if(omt2.Focused)
					{
						m_sRememberedFieldText = omt1.Text+omt2.Text+omt3.Text+omt4.Text;
						m_nRememberedBox = 1;
						m_nRememberedPosition = omt2.SelectionStart;
						bSet = true;
					}
					if(omt3.Focused)
					{					
						m_sRememberedFieldText = omt1.Text+omt2.Text+omt3.Text+omt4.Text;
						m_nRememberedBox = 2;
						m_nRememberedPosition = omt3.SelectionStart;
						bSet = true;
					}
					if(omt4.Focused)
					{
						m_sRememberedFieldText = omt1.Text+omt2.Text+omt3.Text+omt4.Text;
						m_nRememberedBox = 3;
						m_nRememberedPosition = omt4.SelectionStart;
						bSet = true;
					}
				}
			}
		}
		//pub
		//This function is called when the macro has returned with the corrected fields
		//and will postion the caret in the exact position, if exists, as when the 
		//Correction request was made.
		public void RestoreRememberedPosition()
		{
			if(m_sRememberedFieldText != null)
			{
				MarcTextBox omt1, omt2, omt3, omt4;
				bool bSet = false;
				string sCurrentFieldText="";
				for(int nI = 0; nI < FieldCount && !bSet; nI++)
				{
					omt1 = (MarcTextBox)m_MarcTagArray[nI];
					omt2= (MarcTextBox)m_Indicator1Array[nI];
					omt3 = (MarcTextBox)m_Indicator2Array[nI];
					omt4 = (MarcTextBox)m_MarcTextArray[nI];
					if(omt1 != null && omt2 != null && omt3 != null && omt4 != null)
					{
						// A field is found again by its full concatenated text, so the caret is
						// restored only if that field came back unchanged; the first exact match
						// wins.
						sCurrentFieldText = omt1.Text+omt2.Text+omt3.Text+omt4.Text;
						if(m_sRememberedFieldText == sCurrentFieldText)
						{
							bSet = true;
							if(m_nRememberedBox == 0)
							{
								omt1.Focus();
								omt1.SelectionStart = m_nRememberedPosition;
							}
							if(m_nRememberedBox == 1)
							{
								omt2.Focus();
								omt2.SelectionStart = m_nRememberedPosition;
							}
							if(m_nRememberedBox == 2)
							{					
								omt3.Focus();
								omt3.SelectionStart = m_nRememberedPosition;
							}
							if(m_nRememberedBox == 3)
							{
								omt4.Focus();
								omt4.SelectionStart = m_nRememberedPosition;
							}
						}
					}
				}
				if(bSet)
				{
					VarSelectPanel.SendToBack();
				}
			}
		}
		//pub
		//Returns a string for a seperate request from the record for a fixed field label
		public string GetFixedField(string sFixedLabel)
		{
			string sRV="";
			if(IsValidArrays)
			{
				int nI=0;
				bool bRV=false;
				MarcTextBox omt = null;
				for(nI=0; nI < m_ConstLabelArray.Count && !bRV; nI++)
				{
					Label ol = (Label)m_ConstLabelArray[nI];
					if(ol != null && string.Compare(ol.Text, sFixedLabel, true) == 0)
					{
						omt = (MarcTextBox)m_ConstEditArray[nI];
						if(omt != null)
						{
							bRV = true;
							sRV = omt.Text;
							// Text filled to MaxLength is returned as is, so fixed-width values
							// keep their padding; shorter text is trimmed.
							if(sRV.Length < omt.MaxLength)
							{
								sRV = sRV.Trim();
							}
						}
					}
				}
				// A label matched through GetFixedFieldIndexByLabel overrides any value found in
				// the constant label loop above.
				int nFLIndex = -1;
				if(GetFixedFieldIndexByLabel(sFixedLabel, ref nFLIndex, true))
				{
					sRV = GetFixedField(nFLIndex);
					bRV = true;
				}
			}
			return sRV;
		}
		//pro
		//Returns a string for a seperate request from the record for a fixed field label
		private string GetLabelForFieldIndex(int nI)
		{
			string sLabel = "";
			string sRV = "";
			sLabel = CurrentRecordArrayType[nI,0];
			if(sLabel != null)
			{
				sRV = m_SystemStringManager.GetString(sLabel, m_CI);
				if(sRV == null)
				{
					bool bRV = false;
					// When the label for this index has no string, earlier entries are searched
					// backwards until one resolves; reaching index 0 without a match steps on to
					// -1.
					while(!bRV && nI >=0)
					{
						nI--;
						sLabel = CurrentRecordArrayType[nI,0];
						if(sLabel != null)
						{
							sRV = m_SystemStringManager.GetString(sLabel, m_CI);
							if(sRV != null && sRV.Length > 0)
							{
								bRV = true;
							}
						}
					}
				}
			}
			// A label that resolves to a lone comma is shown as "Dates".
			if(sRV == ",")
				sRV = "Dates";
			return sRV;
		}
		//pub
		//Sets the ueser selected text to appear as selected when 
		//views the history from the History Request form..
		public int SetSelectedText(int nStartRow, int nStartIdx, int nEndRow, int nEndIdx)
		{
			int nRV = 0;
			// Callers pass 1 based rows and columns, and everything below is 0 based.
			nStartRow--;
			nStartIdx--;
			nEndRow--;
			nEndIdx--;
			DeselectAll(false, true);
			int nField = 0;
			int nChar = 0;
			int nCharEnd = nEndIdx; //This index is 0 based \N+1 is loop below
			int nCharStart = nStartIdx; 
			if(nStartRow == nEndRow)
			{
				SetActiveItem((RecordEditor.MarcColumn)nChar, nEndRow, 0, true);
				PaintHighLight();
			}
			// A reversed range is collapsed onto the start row, and the end column is raised to
			// the start column when it is smaller.
			if(nEndRow <= nStartRow)
			{
				if(nEndIdx < nStartIdx)
				{
					nEndIdx = nStartIdx;
					nCharEnd = nStartIdx;
				}
				nEndRow = nStartRow;
			}
			//The "MarcColumn" value passed is the field starting position in the line if it were concatenated into one long
			//string.  "MarcMOD" Value is 0, "MarcTag" is 3, "MarcIndicator1" is 6 etc.
			if(nStartIdx <= 2)
			{
				nField = 0;
				nCharStart = nStartIdx;
			}
			else if(nStartIdx == 3)
			{
				nField = 1;//cMARCTAG=1
				nCharStart = 0;
			}
			else if(nStartIdx == 4)
			{
				nField = 2;
				nCharStart = 0;
			}
			else
			{
				// Columns 0-2 are the tag, 3 and 4 the two indicators, and 5 on the text; e.g. a 1
				// based start of 8 becomes 7, then text index 2.
				nCharStart = nStartIdx-5;
				nField = 3;
			}
			if(nEndIdx <= 2)
			{
				nChar = 0;
				nCharEnd = nEndIdx;
			}
			else if(nEndIdx == 3)
			{
				nChar = 1;//cMARCTAG=1
				nCharEnd = 1;//the 3rd character
			}
			else if(nEndIdx == 4)
			{
				nChar = 2;
				nCharEnd = 1;
			}
			else
			{
				nChar = 3;
				nCharEnd = nEndIdx-5;
			}
			// Each row has four editors (tag, indicator 1, indicator 2, text), so a flat selection
			// index is row*4+column; e.g. row 2, text column gives 2*4+3 = 11.
			SelectionStart = nStartRow*4+nField;
			SelectionEnd = nEndRow*4+nChar;
			// A selection spanning more than one editor starts at the beginning of the end editor.
			if(SelectionStart != SelectionEnd)
				nCharStart=0;
			ChangeEvent = false;
			// nChar (0 tag-mod, 1 ind1, 2 ind2, 3 text) picks the end column and nCharEnd is 0
			// based, so the +1 makes the end inclusive; e.g. end column 7 maps to text index 2 and
			// selects through index 3.
			SetSelection((RecordEditor.MarcColumn)nChar, nEndRow, nCharStart, nCharEnd+1);
			if(nChar == 1 || nChar == 2)
				UpdateSelection(true);//For the indicators move the editor bar
			else
				UpdateSelection(false);
			if(nStartRow != nEndRow)
				VarSelectPanel.Hide();
			ChangeEvent = true;
			return nRV;
		}
		//pub
		//Returns a string for a seperate request from the record for a fixed field index
		public string GetFixedField(int nFixedIdx)
		{
			string sRV="";
			if(IsValidArrays)
			{
				m_FixedEditArray.RemoveCombo();
				// Indexes 0-5 are the constant status edits; 6 and up map onto the fixed field
				// array, e.g. 8 reads fixed edit 2.
				if(nFixedIdx < 6)
				{
					MarcTextBox omt = (MarcTextBox)m_ConstEditArray[nFixedIdx];
					if(omt != null)
						sRV = omt.Text;
				}
				else
				{
					nFixedIdx = nFixedIdx-6;
					MarcTextBox omt = GetFixedArrayEdit(nFixedIdx);
					if(omt != null)
					{
						int nGroupNumber = 0;
						sRV = "";
						try
						{
							// A group number that fails to parse is reported and leaves
							// nGroupNumber at 0, which makes the field read as a single edit.
							nGroupNumber = int.Parse(CurrentRecordArrayType[nFixedIdx, m_cnGROUPED_FIELDS_INDEX]);
						}
						catch(Exception e)
						{
							ProcessException(e,"sysGetFixedField");
						}
						if(nGroupNumber >= 1)
						{
							int nI = 0;
							int nGR = nGroupNumber;
							while(nGR == nGroupNumber)
							{
								if(nGroupNumber >= 1)
								{
									omt = GetFixedArrayEdit(nFixedIdx+nI);
									sRV += omt.Text;
								}
								nI++;
								// The loop runs until a following entry has a different group
								// number, so the grouped edits are concatenated in array order;
								// the row after the last group member must exist and parse or this
								// throws.
								nGR = int.Parse(CurrentRecordArrayType[nFixedIdx+nI, m_cnGROUPED_FIELDS_INDEX]);
							}
						}
						else//not Grouped fields
						{
							sRV = omt.Text;
						}
					}
				}
			}
			return sRV;
		}
		#endregion
	}
}
