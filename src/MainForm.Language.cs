/*
 * Loads a translation table for the language picked in languageBox and copies its strings onto the
 * form. A five-character code is cut from the box text, "<code>.xml" is loaded from the lang
 * folder beside the executable, and a TwoDList built from that folder alone is used when loading
 * gives null. Control captions are then set one by one, each from a key looked up with Find and
 * read with GetText. After the captions, the strings that no control here shows (dialog titles,
 * errors, hints, texts for the pre and fst keys) are stored in sharedData under the same names as
 * their language keys. Some keys feed both a control and sharedData.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace pspVideo9
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each assignment below reads one key and writes one place, with no step depending on an
		/// earlier one, so lines can be reordered or added freely. The sharedData entries exist
		/// only once this method has run, and each is stored under exactly its language-file key,
		/// so a lookup elsewhere uses the same name as the XML entry.
		/// </summary>
		private void ApplyLanguage()
		{
			/* Change Language Code */
			TwoDList xmlList;
			// Takes the five characters that end one character before the end of the box text,
			// e.g. "English (en-US)" has length 15, so Substring(9, 5) gives "en-US". The text
			// must be at least six characters long, or Substring throws
			// ArgumentOutOfRangeException.
			string xmlLang = languageBox.Text.Substring(languageBox.Text.Length - 6, 5);
			// The file name is the cut code plus ".xml", e.g. "en-US.xml", looked up in the lang
			// folder under Application.StartupPath.
			xmlList = TwoDList.Load(Application.StartupPath + "\\lang", xmlLang + ".xml");

			//if can't read folder or file then return default language
			if (xmlList == null)
			{
				// Whichever list is held after this point is the only source for every Find call
				// below.
				xmlList = new TwoDList(Application.StartupPath + "\\lang");
			}

			/* Assign texts from language xml */


			//Tabpage Convert
			//Group Convert video
			currentJobGroup.Text = xmlList.Find("convertGroup1").GetText();
			// titleLabel shows "transTitle1", the same text that is also stored as the first
			// message-box title in sharedData further down.
			titleLabel.Text = xmlList.Find("transTitle1").GetText();
			convertNewButton.Text = xmlList.Find("convertButton1").GetText();
			//Group Batch convert
			queueGroup.Text = xmlList.Find("convertGroup2").GetText();
			// The batch buttons take convertButton2 to 4 in order; convertButton1 is on the
			// single-job button above and convertButton5 on applyJobButton.
			removeQueueButton.Text = xmlList.Find("convertButton2").GetText();
			newJobButton.Text = xmlList.Find("convertButton3").GetText();
			abortButton.Text = xmlList.Find("convertButton4").GetText();
			//Group stats
			editJobGroup.Text = xmlList.Find("convertGroup3").GetText();
			// The job stats labels and queue column headers take convertText and convertColumn
			// keys numbered in the order the controls are listed.
			jobTitleLabel.Text = xmlList.Find("convertText1").GetText();
			jobProfileLabel.Text = xmlList.Find("convertText2").GetText();
			applyJobButton.Text = xmlList.Find("convertButton5").GetText();
			queueFileColumn.Text = xmlList.Find("convertColumn1").GetText();
			queueTitleColumn.Text = xmlList.Find("convertColumn2").GetText();
			queueProfileColumn.Text = xmlList.Find("convertColumn3").GetText();
			// The five stats labels use transStats1 to 5, which are also stored in sharedData
			// under the same names later in this method.
			frameLabel.Text = xmlList.Find("transStats1").GetText();
			sizeLabel.Text = xmlList.Find("transStats2").GetText();
			timeLabel.Text = xmlList.Find("transStats3").GetText();
			bitrateLabel.Text = xmlList.Find("transStats4").GetText();
			locationLabel.Text = xmlList.Find("transStats5").GetText();

			//TabPage Copy
			myComputerLabel.Text = xmlList.Find("copyTitle1").GetText();
			// myComputerLabel and myPspLabel are the two list titles, copyTitle1 and copyTitle2.
			myPspLabel.Text = xmlList.Find("copyTitle2").GetText();
			refreshPcButton.Text = xmlList.Find("copyButton1").GetText();
			// Both refresh buttons, for the PC list and for the PSP list, show the one
			// "copyButton1" text.
			refreshPspButton.Text = xmlList.Find("copyButton1").GetText();
			pcFileColumn.Text = xmlList.Find("copyColumn1").GetText();
			pcSizeColumn.Text = xmlList.Find("copyColumn2").GetText();
			pcTitleColumn.Text = xmlList.Find("copyColumn3").GetText();
			pcDateColumn.Text = xmlList.Find("copyColumn4").GetText();
			// The My PSP list reuses the My Computer column keys, which keeps both lists' headers
			// in step.
			pspFileColumn.Text = xmlList.Find("copyColumn1").GetText();
			pspSizeColumn.Text = xmlList.Find("copyColumn2").GetText();
			pspTitleColumn.Text = xmlList.Find("copyColumn3").GetText();
			pspDateColumn.Text = xmlList.Find("copyColumn4").GetText();
			// copyMainTab and fileInfoTab are tab captions, set from copyTab1 and copyTab2.
			copyMainTab.Text = xmlList.Find("copyTab1").GetText();
			fileInfoTab.Text = xmlList.Find("copyTab2").GetText();
			playButton.Text = xmlList.Find("copyButton2").GetText();
			deleteVideoButton.Text = xmlList.Find("copyButton3").GetText();
			copyToPspButton.Text = xmlList.Find("copyButton4").GetText();
			moveToPspButton.Text = xmlList.Find("copyButton5").GetText();
			copyToPcButton.Text = xmlList.Find("copyButton6").GetText();
			moveToPcButton.Text = xmlList.Find("copyButton7").GetText();
			memoryStickGroup.Text = xmlList.Find("copyGroup1").GetText();
			// A colon is appended to each memory-stick caption here. The same four keys go into
			// sharedData at the end without the colon.
			movieFilesLabel.Text = xmlList.Find("msTitle1").GetText() + ":";
			otherFilesLabel.Text = xmlList.Find("msTitle2").GetText() + ":";
			freeSpaceLabel.Text = xmlList.Find("msTitle3").GetText() + ":";
			totalSpaceLabel.Text = xmlList.Find("msTitle4").GetText() + ":";
			thumbnailFromVideoButton.Text = xmlList.Find("copyButton8").GetText();
			thumbnailFromFileButton.Text = xmlList.Find("copyButton9").GetText();
			filePropertiesGroup.Text = xmlList.Find("copyGroup2").GetText();
			propTitleLabel.Text = xmlList.Find("copyText1").GetText();
			propFileLabel.Text = xmlList.Find("copyText2").GetText();
			propDateLabel.Text = xmlList.Find("copyText3").GetText();
			fileInfoLabel.Text = xmlList.Find("copyText4").GetText();
			// "copyButton10" also labels applyProfileButton on the options tab.
			applyPropertiesButton.Text = xmlList.Find("copyButton10").GetText();

			//TabPage Setup
			settingsTab.Text = xmlList.Find("setupTab1").GetText();
			profilesTab.Text = xmlList.Find("setupTab2").GetText();
			pickerTab.Text = xmlList.Find("setupTab3").GetText();
			logTab.Text = xmlList.Find("setupTab4").GetText();
			defaultProfileLabel.Text = xmlList.Find("setText1").GetText();
			outputLabel.Text = xmlList.Find("setText2").GetText();
			pspDriveLabel.Text = xmlList.Find("setText3").GetText();
			videoNumberLabel.Text = xmlList.Find("setText4").GetText();
			startupLabel.Text = xmlList.Find("setText5").GetText();
			languageLabel.Text = xmlList.Find("setText6").GetText();
			// The numbers of the setText keys for the auto-copy and auto-queue controls don't
			// follow the order the controls appear in: queue interval is 11, queue folder 10, copy
			// interval 9, copy queue 12.
			autoQueueIntervalLabel.Text = xmlList.Find("setText11").GetText();
			// autoCopyMinutesLabel and autoQueueMinutesLabel both use "setText13", and no label in
			// this block uses "setText11" twice; the pairing is kept exactly as the keys stand.
			autoCopyMinutesLabel.Text = xmlList.Find("setText13").GetText();
			autoQueueFolderLabel.Text = xmlList.Find("setText10").GetText();
			autoCopyIntervalLabel.Text = xmlList.Find("setText9").GetText();
			copyQueueLabel.Text = xmlList.Find("setText12").GetText();
			autoQueueMinutesLabel.Text = xmlList.Find("setText13").GetText();
			castingDirLabel.Text = xmlList.Find("setText7").GetText();
			// pspNotFoundLabel is set like any other label; its text is only the language string,
			// whatever drive state holds.
			pspNotFoundLabel.Text = xmlList.Find("setText8").GetText();
			outputBrowseButton.Text = xmlList.Find("setButton1").GetText();
			// saveSettingsButton takes setButton2, which sits between the shared browse caption
			// setButton1 and autoCopyRemoveButton's setButton3.
			saveSettingsButton.Text = xmlList.Find("setButton2").GetText();
			// "setButton1" is shared by several buttons on different tabs (outputBrowseButton,
			// castingBrowseButton, autoQueueBrowseButton, avsBrowseButton). Changing that one entry in
			// the language file relabels all of them.
			castingBrowseButton.Text = xmlList.Find("setButton1").GetText();
			autoCopyRemoveButton.Text = xmlList.Find("setButton3").GetText();
			autoQueueBrowseButton.Text = xmlList.Find("setButton1").GetText();
			// autoFindButton takes setButton4 and the two auto-mode check boxes take setCheck1 and
			// setCheck2.
			autoFindButton.Text = xmlList.Find("setButton4").GetText();
			autoCopyCheck.Text = xmlList.Find("setCheck1").GetText();
			autoQueueCheck.Text = xmlList.Find("setCheck2").GetText();

			//TabPage Options
			videoSettingsGroup.Text = xmlList.Find("proGroup1").GetText();
			audioSettingsGroup.Text = xmlList.Find("proGroup2").GetText();
			// videoBitrateLabel is a label but reads a key from the proGroup set; proGroup1 and
			// proGroup2 are on the two settings groups.
			videoBitrateLabel.Text = xmlList.Find("proGroup3").GetText();
			profilesLabel.Text = xmlList.Find("proText1").GetText();
			profileNameLabel.Text = xmlList.Find("proText2").GetText();
			modeLabel.Text = xmlList.Find("proText3").GetText();
			profileResolutionLabel.Text = xmlList.Find("proText4").GetText();
			framerateLabel.Text = xmlList.Find("proText5").GetText();
			infoLabel.Text = xmlList.Find("proText6").GetText();
			// passesLabel takes proText8, so the proText numbers jump from 6 to 8 among the
			// controls.
			passesLabel.Text = xmlList.Find("proText8").GetText();
			ffmpegFlagsLabel.Text = xmlList.Find("proText9").GetText();
			avsScriptLabel.Text = xmlList.Find("proText10").GetText();
			audioBitrateLabel.Text = xmlList.Find("proText11").GetText();
			channelsLabel.Text = xmlList.Find("proText12").GetText();
			volumeLabel.Text = xmlList.Find("proText13").GetText();
			sampleRateLabel.Text = xmlList.Find("proText14").GetText();
			newProfileButton.Text = xmlList.Find("proButton1").GetText();
			removeProfileButton.Text = xmlList.Find("proButton2").GetText();
			avsBrowseButton.Text = xmlList.Find("setButton1").GetText();
			// applyProfileButton shows the "copyButton10" text, the same caption used by
			// applyPropertiesButton on the copy tab.
			applyProfileButton.Text = xmlList.Find("copyButton10").GetText();
			// cropCheck is the only check box on this tab and uses proCheck1.
			cropCheck.Text = xmlList.Find("proCheck1").GetText();

			//TabPage Picture
			profileAboutGroup.Text = xmlList.Find("picGroup1").GetText();
			videoOptionsGroup.Text = xmlList.Find("picGroup2").GetText();
			audioOptionsGroup.Text = xmlList.Find("picGroup3").GetText();
			// pickerProfileLabel on the picture tab reuses "setText1", the same text
			// defaultProfileLabel shows on the setup tab.
			pickerProfileLabel.Text = xmlList.Find("setText1").GetText();
			audioQualityCaption.Text = xmlList.Find("picText8").GetText();
			customVideoLabel.Text = xmlList.Find("picText9").GetText();
			customAudioLabel.Text = xmlList.Find("picText10").GetText();
			// picText1 and picText2 are assigned after picText8 to 10; the order has no effect,
			// since each line stands alone.
			resolutionCaption.Text = xmlList.Find("picText1").GetText();
			videoQualityCaption.Text = xmlList.Find("picText2").GetText();
			// hoursLabel and minutesLabel use picText3 and picText4, which are also put into
			// sharedData near the end, while secondsLabel's picText5 is not.
			hoursLabel.Text = xmlList.Find("picText3").GetText();
			minutesLabel.Text = xmlList.Find("picText4").GetText();
			secondsLabel.Text = xmlList.Find("picText5").GetText();
			videoLengthLabel.Text = xmlList.Find("picText6").GetText();
			estimateNoteLabel.Text = xmlList.Find("picText7").GetText();
			// savePickerButton gets its caption from a key in the picButton group, not from a picText
			// key.
			savePickerButton.Text = xmlList.Find("picButton1").GetText();
			calculateButton.Text = xmlList.Find("picButton2").GetText();
			// clearLogButton and verboseLogCheck use the con keys, though they sit under the
			// Picture heading in this method.
			clearLogButton.Text = xmlList.Find("conButton1").GetText();
			verboseLogCheck.Text = xmlList.Find("conCheck1").GetText();

			//Tabpage About
			donateGroup.Text = xmlList.Find("aboutGroup1").GetText();
			aboutGroup.Text = xmlList.Find("aboutGroup2").GetText();
			// donateLabel and donateLink both take about keys; only the link's Text is set here.
			donateLabel.Text = xmlList.Find("aboutText1").GetText();
			donateLink.Text = xmlList.Find("aboutText2").GetText();

			/***************************Assign Message Box texts*********************************/

			//Assign MsgBox titles
			sharedData.Add("transTitle1", xmlList.Find("transTitle1").GetText());
			sharedData.Add("transTitle2", xmlList.Find("transTitle2").GetText());
			sharedData.Add("transTitle3", xmlList.Find("transTitle3").GetText());
			sharedData.Add("transTitle4", xmlList.Find("transTitle4").GetText());
			sharedData.Add("transTitle5", xmlList.Find("transTitle5").GetText());
			sharedData.Add("transTitle6", xmlList.Find("transTitle6").GetText());
			sharedData.Add("transTitle7", xmlList.Find("transTitle7").GetText());
			sharedData.Add("transTitle8", xmlList.Find("transTitle8").GetText());
			sharedData.Add("transTitle9", xmlList.Find("transTitle9").GetText());

			//Assign MsgBox error/warning texts
			sharedData.Add("transError1", xmlList.Find("transError1").GetText());
			sharedData.Add("transError2", xmlList.Find("transError2").GetText());
			sharedData.Add("transError3", xmlList.Find("transError3").GetText());
			sharedData.Add("transError4", xmlList.Find("transError4").GetText());
			sharedData.Add("transError5", xmlList.Find("transError5").GetText());
			sharedData.Add("transError6", xmlList.Find("transError6").GetText());

			//Assign stats
			sharedData.Add("transStats1", xmlList.Find("transStats1").GetText());
			sharedData.Add("transStats2", xmlList.Find("transStats2").GetText());
			sharedData.Add("transStats3", xmlList.Find("transStats3").GetText());
			sharedData.Add("transStats4", xmlList.Find("transStats4").GetText());
			sharedData.Add("transStats5", xmlList.Find("transStats5").GetText());

			//Assign stats/file info texts
			sharedData.Add("convertGroup3", xmlList.Find("convertGroup3").GetText());
			sharedData.Add("convertGroup4", xmlList.Find("convertGroup4").GetText());
			sharedData.Add("convertButton5", xmlList.Find("convertButton5").GetText());
			sharedData.Add("convertButton6", xmlList.Find("convertButton6").GetText());

			//Assign MsgBox texts
			sharedData.Add("convertMsgBoxText1", xmlList.Find("convertMsgBoxText1").GetText());
			sharedData.Add("convertMsgBoxText2", xmlList.Find("convertMsgBoxText2").GetText());

			//Assign MsgBox titles
			sharedData.Add("convertMsgBoxTitle1", xmlList.Find("convertMsgBoxTitle1").GetText());
			sharedData.Add("convertMsgBoxTitle2", xmlList.Find("convertMsgBoxTitle2").GetText());
			//Assign openfilebydialog title
			sharedData.Add("convertOpenDlgTitle", xmlList.Find("convertOpenDlgTitle").GetText());

			//Assign DVD info texts
			sharedData.Add("msTitle1", xmlList.Find("msTitle1").GetText());
			sharedData.Add("msTitle2", xmlList.Find("msTitle2").GetText());
			sharedData.Add("msTitle3", xmlList.Find("msTitle3").GetText());
			sharedData.Add("msTitle4", xmlList.Find("msTitle4").GetText());
			// "copyText4" also labels fileInfoLabel on the copy tab.
			sharedData.Add("copyText4", xmlList.Find("copyText4").GetText());

			//Assign msg box text
			sharedData.Add("copyMsgBoxText1", xmlList.Find("copyMsgBoxText1").GetText());
			// copyMsgBoxText1 to 4 and copyMsgText1 to 5 are stored under separate key groups.
			sharedData.Add("copyMsgBoxText2", xmlList.Find("copyMsgBoxText2").GetText());
			sharedData.Add("copyMsgBoxText3", xmlList.Find("copyMsgBoxText3").GetText());
			sharedData.Add("copyMsgBoxText4", xmlList.Find("copyMsgBoxText4").GetText());

			//Assign msg text
			sharedData.Add("copyMsgText1", xmlList.Find("copyMsgText1").GetText());
			// copyMsgText2 to 5 continue the run started by copyMsgText1.
			sharedData.Add("copyMsgText2", xmlList.Find("copyMsgText2").GetText());
			sharedData.Add("copyMsgText3", xmlList.Find("copyMsgText3").GetText());
			sharedData.Add("copyMsgText4", xmlList.Find("copyMsgText4").GetText());
			sharedData.Add("copyMsgText5", xmlList.Find("copyMsgText5").GetText());

			//Assign msg box titles
			sharedData.Add("copyMsgBoxTitle1", xmlList.Find("copyMsgBoxTitle1").GetText());

			//Assign button texts
			sharedData.Add("setButton1", xmlList.Find("setButton1").GetText());

			//Assign MsgBox texts
			sharedData.Add("setMsgBoxText1", xmlList.Find("setMsgBoxText1").GetText());
			// setMsgBoxText1 to 7 are the setup tab's dialog strings; none of them is shown on a
			// control here.
			sharedData.Add("setMsgBoxText2", xmlList.Find("setMsgBoxText2").GetText());
			sharedData.Add("setMsgBoxText3", xmlList.Find("setMsgBoxText3").GetText());
			sharedData.Add("setMsgBoxText4", xmlList.Find("setMsgBoxText4").GetText());
			sharedData.Add("setMsgBoxText5", xmlList.Find("setMsgBoxText5").GetText());
			sharedData.Add("setMsgBoxText6", xmlList.Find("setMsgBoxText6").GetText());
			sharedData.Add("setMsgBoxText7", xmlList.Find("setMsgBoxText7").GetText());

			// "proGroup3" labels videoBitrateLabel above and is also kept here for dialogs. "proText7"
			// is only stored here; no control is given it in this method.
			sharedData.Add("proGroup3", xmlList.Find("proGroup3").GetText());
			sharedData.Add("proText7", xmlList.Find("proText7").GetText());

			//Assign MsgBox texts
			sharedData.Add("proMsgBoxText1", xmlList.Find("proMsgBoxText1").GetText());
			// proMsgBoxText1 to 22 are copied one by one, a run of 22 keys with no gap.
			sharedData.Add("proMsgBoxText2", xmlList.Find("proMsgBoxText2").GetText());
			sharedData.Add("proMsgBoxText3", xmlList.Find("proMsgBoxText3").GetText());
			sharedData.Add("proMsgBoxText4", xmlList.Find("proMsgBoxText4").GetText());
			sharedData.Add("proMsgBoxText5", xmlList.Find("proMsgBoxText5").GetText());
			sharedData.Add("proMsgBoxText6", xmlList.Find("proMsgBoxText6").GetText());
			sharedData.Add("proMsgBoxText7", xmlList.Find("proMsgBoxText7").GetText());
			sharedData.Add("proMsgBoxText8", xmlList.Find("proMsgBoxText8").GetText());
			sharedData.Add("proMsgBoxText9", xmlList.Find("proMsgBoxText9").GetText());
			sharedData.Add("proMsgBoxText10", xmlList.Find("proMsgBoxText10").GetText());
			sharedData.Add("proMsgBoxText11", xmlList.Find("proMsgBoxText11").GetText());
			sharedData.Add("proMsgBoxText12", xmlList.Find("proMsgBoxText12").GetText());
			sharedData.Add("proMsgBoxText13", xmlList.Find("proMsgBoxText13").GetText());
			sharedData.Add("proMsgBoxText14", xmlList.Find("proMsgBoxText14").GetText());
			sharedData.Add("proMsgBoxText15", xmlList.Find("proMsgBoxText15").GetText());
			sharedData.Add("proMsgBoxText16", xmlList.Find("proMsgBoxText16").GetText());
			sharedData.Add("proMsgBoxText17", xmlList.Find("proMsgBoxText17").GetText());
			sharedData.Add("proMsgBoxText18", xmlList.Find("proMsgBoxText18").GetText());
			sharedData.Add("proMsgBoxText19", xmlList.Find("proMsgBoxText19").GetText());
			sharedData.Add("proMsgBoxText20", xmlList.Find("proMsgBoxText20").GetText());
			sharedData.Add("proMsgBoxText21", xmlList.Find("proMsgBoxText21").GetText());
			sharedData.Add("proMsgBoxText22", xmlList.Find("proMsgBoxText22").GetText());

			//Assign text
			sharedData.Add("picText3", xmlList.Find("picText3").GetText());
			// picText3 and picText4 repeat the hours and minutes captions for use outside the
			// labels.
			sharedData.Add("picText4", xmlList.Find("picText4").GetText());
			//Assign text hints
			sharedData.Add("picText11", xmlList.Find("picText11").GetText());
			// picText11 to 21 are stored only in sharedData; no control in this method is given
			// any of them.
			sharedData.Add("picText12", xmlList.Find("picText12").GetText());
			sharedData.Add("picText13", xmlList.Find("picText13").GetText());
			sharedData.Add("picText14", xmlList.Find("picText14").GetText());
			sharedData.Add("picText15", xmlList.Find("picText15").GetText());
			sharedData.Add("picText16", xmlList.Find("picText16").GetText());
			sharedData.Add("picText17", xmlList.Find("picText17").GetText());
			sharedData.Add("picText18", xmlList.Find("picText18").GetText());
			sharedData.Add("picText19", xmlList.Find("picText19").GetText());
			sharedData.Add("picText20", xmlList.Find("picText20").GetText());
			sharedData.Add("picText21", xmlList.Find("picText21").GetText());
			// picMsgBoxText1 is the only message-box text stored for the picture tab.
			sharedData.Add("picMsgBoxText1", xmlList.Find("picMsgBoxText1").GetText());

			//Assign Title text
			sharedData.Add("aboutText3", xmlList.Find("aboutText3").GetText());

			//Titles
			sharedData.Add("preTitle1", xmlList.Find("preTitle1").GetText());
			// The pre keys (three titles, a group, two texts and a message-box text) are stored
			// only in sharedData, with no control set from them here.
			sharedData.Add("preTitle2", xmlList.Find("preTitle2").GetText());
			sharedData.Add("preTitle3", xmlList.Find("preTitle3").GetText());
			//Groups
			sharedData.Add("preGroup1", xmlList.Find("preGroup1").GetText());
			//Text
			sharedData.Add("preText1", xmlList.Find("preText1").GetText());
			// preText1 and preText2 complete the pre texts before the single preMsgBoxText1 entry.
			sharedData.Add("preText2", xmlList.Find("preText2").GetText());
			//MessageBox
			sharedData.Add("preMsgBoxText1", xmlList.Find("preMsgBoxText1").GetText());

			// The fst keys, like the pre ones, reach no control in this method and exist here only
			// as sharedData entries.
			sharedData.Add("fstText1", xmlList.Find("fstText1").GetText());
			sharedData.Add("fstText2", xmlList.Find("fstText2").GetText());
			sharedData.Add("fstText3", xmlList.Find("fstText3").GetText());
			//Titles
			sharedData.Add("fstTitle1", xmlList.Find("fstTitle1").GetText());
			// fstTitle1 to 4 are stored after fstText1 to 3; the order of these adds does not
			// matter.
			sharedData.Add("fstTitle2", xmlList.Find("fstTitle2").GetText());
			sharedData.Add("fstTitle3", xmlList.Find("fstTitle3").GetText());
			sharedData.Add("fstTitle4", xmlList.Find("fstTitle4").GetText());
			//Texts
			sharedData.Add("fstCheck1", xmlList.Find("fstCheck1").GetText());
			//Buttons
			sharedData.Add("fstButton1", xmlList.Find("fstButton1").GetText());
			// fstButton2 is the last string stored, and the method ends with every listed key set
			// on a control, put into sharedData, or both.
			sharedData.Add("fstButton2", xmlList.Find("fstButton2").GetText());
		}
	}
}
