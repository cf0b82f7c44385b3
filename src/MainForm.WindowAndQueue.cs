/*
 * Runs the main window's startup, shutdown, layout and conversion queue. OnFormLoad reads
 * settings, profiles and the extension-to-script table from the startup folder into controls,
 * timers and window geometry, and OnFormClosing writes the same values back in the order the
 * loader reads them. Files from the add or new-job dialogs may first be wrapped in an AviSynth
 * script. They are then either started at once through StartConversion, when queueMode is 0, or
 * appended to queueList as rows of path, title and profile. StartConversion sets queueMode to 1,
 * queuedAnything records whether queueList holds rows, and StartNextQueuedJob takes the first row
 * off the list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32;


namespace pspVideo9 {
   public partial class MainForm : System.Windows.Forms.Form {  
      /// <summary>
      /// Windows Forms and its common dialogs, such as the OpenFileDialog used below, need the UI
      /// thread to be a single-threaded apartment.
      /// </summary>
      [STAThread]
      static void Main(string[] args) {     
         // Only an exact "-t" as the first argument picks the MainForm(int) constructor with 1;
         // any other argument list uses the default constructor.
         if(args.Length!=0 && args[0]=="-t") {
            Application.Run(new MainForm(1));
         } else {
            Application.Run(new MainForm());
         }
      }
      
      /// <summary>
      /// The whole load sits in one try, so the first exception shows the error box and skips every
      /// later step, leaving the form with whatever was set before it. Settings are read first
      /// because almost every later step reads from them.
      /// </summary>
      private void OnFormLoad(object sender, System.EventArgs e) {
         try {
            //Load global settings and global auto transcoding settings
            settings=Settings.LoadFromFolder(Application.StartupPath);
            // A missing language is stored as the en-US name, so the check below then takes the
            // LangLocal branch.
            if(settings.GetLang()==null) {
               settings.SetLang("English - United States [en-US]");
            }
            languageBox.Text=settings.GetLang();
               
            // sharedData must exist before the first-run OptionsForm below receives it.
            sharedData=new System.Collections.Hashtable();
            
            //Checks language selection
            if(languageBox.Text!="English - United States [en-US]") {
               ApplyLanguage();
            } else {
               LangLocal();
            }
            
            //Load all profiles
            ProfileStore=ProfileList.Load(Application.StartupPath);
            // With no saved profiles an empty ProfileList is created and the four profile controls
            // are left unfilled.
            if(ProfileStore==null) {
               ProfileStore=new ProfileList(Application.StartupPath);
            } else {
               FillProfileCombo(this.profileList,ProfileStore.GetProfiles());
               FillProfileCombo(this.transcodeProfileCombo,ProfileStore.GetProfiles());
               FillProfileCombo(this.pspProfileCombo,ProfileStore.GetProfiles());
               FillProfileCombo(this.profileSelector,ProfileStore.GetProfiles());
            }
            
            //Load script settings
            avsList=TwoDList.Load(Application.StartupPath,"scripts.xml");
            // A missing scripts.xml gives an empty table, so the avsList.Find lookups later return
            // null and files are only wrapped when a profile names its own script.
            if(avsList==null) {
               avsList=new TwoDList(Application.StartupPath);
            }
            
            //Shows options form on first run
            if(settings.GetFirstTime()) {
               // The first-run flag is cleared only in memory; it reaches disk when OnFormClosing
               // saves the settings. hideToTrayOnClose also makes the code near the end of this
               // method start minimizeTimer.
               hideToTrayOnClose=true;
               OptionsForm firstTime=new OptionsForm(this,sharedData);
               firstTime.Show();
               settings.SetFirstTime(false);
            }
                        
            sourcePathBox.Text=settings.GetOutputDir();
            myComputerPath.Text=settings.GetOutputDir();
            pspDriveCombo.Text=settings.GetPspDir();
            destPathLabel.Text=settings.GetPspDir();
            // An empty output folder falls back to MP_ROOT\100MNV01 under the startup folder,
            // shown in both path boxes.
            if(sourcePathBox.Text=="") {
               sourcePathBox.Text=Application.StartupPath+"\\MP_ROOT\\100MNV01";               
               myComputerPath.Text=sourcePathBox.Text;
            }
            transcodeProfileCombo.Text=settings.GetDefaultProfile();
            pspProfileCombo.Text=settings.GetDefaultProfile();
            profileSelector.Text=settings.GetDefaultProfile();
            videoNumberBox.Text=settings.GetVideoNumber();
            copyFolderCombo.Text=settings.GetCopyFolder();
            // Both folder-type labels append " Folder" to the copy folder name, so a copy folder
            // of "X" shows as "X Folder".
            sourceFolderTypeBox.Text=settings.GetCopyFolder()+" Folder";
            destFolderTypeBox.Text=settings.GetCopyFolder()+" Folder";
            
            autoQueueCheck.Checked=settings.GetAutoQ();
            autoQueueFolderBox.Text=settings.GetAutoQDir();
            minutesOldBox.Text=settings.GetAutoQTime();
            // The guard avoids Int32.Parse on an empty string, and then the timer keeps its
            // existing interval. Minutes become milliseconds, so "5" gives 5*60*1000 = 300000.
            // Text that is not a number throws and ends the load through the catch.
            if(settings.GetAutoQTime()!="") {
               queueTimer.Interval=Int32.Parse(settings.GetAutoQTime())*60*1000;
            }
            // The Tick handler is attached whether or not auto-queue is on; the check only decides
            // whether the timer runs now.
            queueTimer.Tick+=new System.EventHandler(this.AutoQueueTick);
            if(autoQueueCheck.Checked) {
               queueTimer.Start();
            }
            autoCopyCheck.Checked=settings.GetAutoC();
            // autoCopyFolderBox shows the auto-copy minutes value, and OnFormClosing saves that
            // same box back as the auto-copy setting.
            autoCopyFolderBox.Text=settings.GetAutoCTime();
            if(settings.GetAutoCTime()!="") {
               copyTimer.Interval=Int32.Parse(settings.GetAutoCTime())*60*1000;
            }
            copyTimer.Tick+=new System.EventHandler(this.AutoCopyTick);
            if(autoCopyCheck.Checked) {
               copyTimer.Start();
            }
            pspPathBox.Text=settings.GetVideoRadir();
            
            UpdateCastingStatus();
            
            // The startup checkbox only reflects whether a "PSPVideo9" value exists under the run
            // key; nothing is written here.
            RunKeyRegistry runKey=new RunKeyRegistry();
            if(runKey.ReadValue("PSPVideo9")==null) {
               startupCheck.Checked=false;
            } else {
               startupCheck.Checked=true;
            }
                                                
            //Loads Form width and Listview column width
            if(settings.GetWindowState()!=null) {
               // The saved state is "Top,Left,Width,Height", so "100,200,640,480" gives Top 100,
               // Left 200, Width 640, Height 480. Fewer than four fields throws and is caught by
               // the outer handler.
               string[] formArray=settings.GetWindowState().Split(',');
               this.Top=Int32.Parse(formArray[0]);
               this.Left=Int32.Parse(formArray[1]);
               this.Width=Int32.Parse(formArray[2]);
               this.Height=Int32.Parse(formArray[3]);
            }
            if(settings.GetColWidth()!=null) {
               // Eleven widths are read by position, so the list must hold at least eleven
               // comma-separated numbers.
               string[] columnWidths=settings.GetColWidth().Split(',');
               this.queueFileColumn.Width=Int32.Parse(columnWidths[0]);
               this.queueTitleColumn.Width=Int32.Parse(columnWidths[1]);
               this.queueProfileColumn.Width=Int32.Parse(columnWidths[2]);
               this.pcFileColumn.Width=Int32.Parse(columnWidths[3]);
               this.pcSizeColumn.Width=Int32.Parse(columnWidths[4]);
               this.pcTitleColumn.Width=Int32.Parse(columnWidths[5]);
               this.pcDateColumn.Width=Int32.Parse(columnWidths[6]);
               this.pspFileColumn.Width=Int32.Parse(columnWidths[7]);
               this.pspSizeColumn.Width=Int32.Parse(columnWidths[8]);
               this.pspTitleColumn.Width=Int32.Parse(columnWidths[9]);
               this.pspDateColumn.Width=Int32.Parse(columnWidths[10]);
            }
               
            //Shows startup panel
            ShowPanel(3);
            // The hide is left to HideTimerTick. A Forms timer ticks on this UI thread, so it
            // cannot fire until this load handler has returned, about 50 ms or later.
            if(hideToTrayOnClose) {
               minimizeTimer=new System.Windows.Forms.Timer();
               minimizeTimer.Interval=50;
               minimizeTimer.Tick+=new System.EventHandler(this.HideTimerTick);
               minimizeTimer.Start();
            }
            versionLabel.Text=GetText("aboutText3")+": 1.61";
         } catch(Exception ex) {
            MessageBox.Show("PSP Video 9 failed to load.\nPlease report this error and try reinstalling PSP Video 9.\n"+ex,"PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Error);
         }
      }
            
      /// <summary>
      /// When a conversion runs or rows are queued, answering No cancels the close and returns
      /// before anything is saved.
      /// </summary>
      private void OnFormClosing(object sender, CancelEventArgs e) {
        if(queueMode!=0 || queuedAnything) {
           DialogResult result=MessageBox.Show("You are currently converting a file and/or have files in your queue. Are you sure you want to quit PSP Video 9?","Quit PSP Video 9", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
           if(result==DialogResult.No) {
              e.Cancel=true;
              return;
           }
        }
        
        //Writes to settings file        
        try {
           //Saves Form width and Listview column width
           string dimension=settings.GetWindowState();
           string lvWidth01;
           // Windows reports a minimized window at -32000, so in that case the previously saved
           // geometry is kept rather than that position.
           if (this.Top!=-32000) {
              dimension=this.Top+","+this.Left+","+this.Width+","+this.Height;
           }
           // The order here must match the indices read back in OnFormLoad, for example
           // "120,60,80,..." gives queueFileColumn a width of 120.
           lvWidth01=this.queueFileColumn.Width+","+this.queueTitleColumn.Width+","+this.queueProfileColumn.Width+","+this.pcFileColumn.Width+","+this.pcSizeColumn.Width+","+this.pcTitleColumn.Width+","+this.pcDateColumn.Width+","+this.pspFileColumn.Width+","+this.pspSizeColumn.Width+","+this.pspTitleColumn.Width+","+this.pspDateColumn.Width;
           
           //Save all global variables
           settings.SetValues(sourcePathBox.Text,transcodeProfileCombo.Text,videoNumberBox.Text,pspDriveCombo.Text,autoCopyCheck.Checked,autoCopyFolderBox.Text,
            autoQueueCheck.Checked,minutesOldBox.Text,autoQueueFolderBox.Text,pspPathBox.Text,dimension,lvWidth01,languageBox.Text,
            copyFolderCombo.Text);
           //Store all settings
           Settings.SaveToFolder(Application.StartupPath,settings);
           //Store all profiles
           ProfileStore.SaveProfiles();  
        } catch(Exception ex) {
           // A failed save only shows this box; e.Cancel is left unset, so the window still
           // closes.
           MessageBox.Show("PSP Video 9 failed to close.\nPlease report this error and try reinstalling PSP Video 9.\n"+ex,"PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }     
      }
      
      /// <summary>
      /// When minimized, the form goes to the tray and the layout code is skipped. Otherwise the
      /// two copy panels share the width side by side, less 8 px each. For a width of 808,
      /// formWidth is 800, each panel is 392 wide and pspCopyPanel starts at x = 400. Both heights
      /// are copyPanel's height minus 144.
      /// </summary>
      private void OnFormResize(object sender, System.EventArgs e) {
         //Minimize to system tray on minimize event
         if(FormWindowState.Minimized==this.WindowState) {
            trayIcon.Visible=true;
            this.Hide();
            return;
         }
         
         //Resizes inputs and outputs proportionally
         int formWidth=this.Size.Width-8;
         this.pcCopyPanel.Width=formWidth/2-8;
         this.pcCopyPanel.Height=this.copyPanel.Height-144;
         this.pspCopyPanel.Location=new System.Drawing.Point(this.pcCopyPanel.Width+8,this.pspCopyPanel.Location.Y);
         this.pspCopyPanel.Width=formWidth/2-8;
         this.pspCopyPanel.Height=this.copyPanel.Height-144;
      }             

      /// <summary>
      /// Every value in the table must be a SingleField, or CopyTo throws. Names are added in the
      /// table's enumeration order, not sorted. The check is on the exact type, so a subclass of
      /// ComboBox or ListBox gets no items. SelectedIndex=0 selects the first name, and it throws
      /// ArgumentOutOfRangeException on an empty control.
      /// </summary>
      private void FillProfileCombo(ListControl lc, Hashtable ht) {
         SingleField[] fieldArrray=new SingleField[ht.Count];
         ht.Values.CopyTo(fieldArrray,0);
         if(lc.GetType()==typeof(System.Windows.Forms.ComboBox)) {
            foreach(SingleField pro01 in fieldArrray) {
               ((System.Windows.Forms.ComboBox) lc).Items.Add(pro01.getName());
            }
         }
         if(lc.GetType()==typeof(System.Windows.Forms.ListBox)) {
            foreach(SingleField pro01 in fieldArrray) {
               ((System.Windows.Forms.ListBox) lc).Items.Add(pro01.getName());
            }
         }
         lc.SelectedIndex=0;
      }
            
      /// <summary>
      /// Swaps Image and BackgroundImage on the sending PictureBox, so a second call restores the
      /// original pair.
      /// </summary>
      private void SwapPictureImage(object sender, System.EventArgs e) {
         PictureBox pb_foo=(PictureBox) sender;
         Image picTmp=pb_foo.Image;
         pb_foo.Image=pb_foo.BackgroundImage;
         pb_foo.BackgroundImage=picTmp;
      }
          
      /// <summary>
      /// Same swap as SwapPictureImage, so either handler can be wired to a different event.
      /// </summary>
      private void SwapPictureImageAlt(object sender, System.EventArgs e) {
         PictureBox pb_foo=(PictureBox) sender;
         Image picTmp=pb_foo.Image;
         pb_foo.Image=pb_foo.BackgroundImage;
         pb_foo.BackgroundImage=picTmp;
      }
      
      /* Left Navigation FUNCTIONS */
            
      private void ShowConvertPanel(object sender, System.EventArgs e) {
         ShowPanel(0);
      }

      private void ShowCopyPanel(object sender, System.EventArgs e) {
         ShowPanel(1);
      }
      
      private void ShowSetupPanel(object sender, System.EventArgs e) {
         ShowPanel(2);
      }
      
      private void ShowAboutPanel(object sender, System.EventArgs e) {
         ShowPanel(3);
      }
      
      /// <summary>
      /// Returning early when the panel is already shown avoids reloading the copy panel's file
      /// lists on repeated clicks. An index outside 0 to 3 hides all four panels and still records
      /// that index as shownPanel.
      /// </summary>
      private void ShowPanel(int frameIndex) {
         if (shownPanel==frameIndex) {
            return;
         }
         shownPanel=frameIndex;
         //Hide all
         this.convertPanel.Visible=false;
         this.copyPanel.Visible=false;
         this.setupPanel.Visible=false;
         this.aboutPanel.Visible=false;
         switch (shownPanel) {
         default:
            return;
         case 0:
            this.convertPanel.Visible=true;
            break;
         case 1:
            // The copy panel reloads both file lists and the disk usage before it is made visible.
            RefreshFileList(0,myComputerPath.Text);
            RefreshFileList(1,destPathLabel.Text);
            UpdateDiskUsage();
            this.copyPanel.Visible=true;
            break;
         case 2:
            this.setupPanel.Visible=true;
            break;
         case 3:
            this.aboutPanel.Visible=true;
            break;
         }
      }
      
      /* END Left Navigation FUNCTIONS */
      
      public void AppendLog(string strDebug) {
         if(verboseLogCheck.Checked) {
            // Appending to Text rebuilds the whole log string on every call.
            logBox.Text+=strDebug+Environment.NewLine;
         }
      }
     
      /// <summary>
      /// Only the first selected row is used: sub-item 1 holds the title and sub-item 2 the
      /// profile, as built when rows are queued. The convertButton5 caption puts OnApplyJobClick
      /// into edit mode.
      /// </summary>
      private void OnQueueSelectionChanged(object sender, System.EventArgs e) {
         if(queueList.SelectedItems.Count==0) {
            return;
         }
         editJobGroup.Text=GetText("convertGroup3");
         applyJobButton.Text=GetText("convertButton5");
         jobTitleBox.Text=queueList.SelectedItems[0].SubItems[1].Text;
         pspProfileCombo.Text=queueList.SelectedItems[0].SubItems[2].Text;
         removeQueueButton.Enabled=true;
         editJobGroup.Enabled=true;
      }
         
      /// <summary>
      /// A single file is wrapped, then queued if a conversion is running or started otherwise.
      /// With several files, the first is started only when idle and all the rest are queued,
      /// because StartConversion sets queueMode to 1.
      /// </summary>
      private void OnAddFilesClick(object sender, System.EventArgs e) {
         OpenFileDialog openConvertFolder=new OpenFileDialog();
         openConvertFolder.Filter="Media Files|*.avi;*.mpg;*.wmv;*.wma;*.asf;*.vob;*.mov;*.tivo;*.avs;|AVI Files|*.avi|MPEG Files|*.mpg|WMV Files|*.wmv;*.wma;*.asf;|VOB Files|*.vob|QuickTime Files|*.mov|TivoToGo Files|*.tivo|AviSynth Files|*.avs|All Files|*.*";   
         openConvertFolder.Title=GetText("convertOpenDlgTitle");
         openConvertFolder.Multiselect=true;
         if(openConvertFolder.ShowDialog()==DialogResult.OK) {
            

            string[] convertFiles=openConvertFolder.FileNames;

            if(convertFiles.Length==1) {
               //Checks file extensions
               string cFile=ProfileStore.GetProfile(transcodeProfileCombo.Text).GetAvsFile();
               if(avsList.Find(GetFileExtension(openConvertFolder.FileName))!=null) {
                  string asfScript=Application.StartupPath+"\\avs\\"+avsList.Find(GetFileExtension(openConvertFolder.FileName)).GetText();
                  if(cFile!=""&&cFile!=null) {
                     asfScript=cFile;
                  }
                  AviSynthScriptWriter scriptWriter=new AviSynthScriptWriter(openConvertFolder.FileName,asfScript);
                  openConvertFolder.FileName=scriptWriter.GetScriptFile();
               } else if(cFile!=""&&cFile!=null) {
                  AviSynthScriptWriter scriptWriter=new AviSynthScriptWriter(openConvertFolder.FileName,cFile);
                  openConvertFolder.FileName=scriptWriter.GetScriptFile();
               }
               
               //Single file convert
               if(queueMode!=0) {
                  AppendLog("*** Queueing: "+openConvertFolder.FileName);
                  ListViewItem lvMonitorItems=new System.Windows.Forms.ListViewItem(openConvertFolder.FileName);
                  // Drops the extension, so "clip.avi" gives "clip" and "show.tivo" gives "show".
                  string fileName=System.IO.Path.GetFileNameWithoutExtension(GetFileName(openConvertFolder.FileName));
                  ListViewItem.ListViewSubItem input=new System.Windows.Forms.ListViewItem.ListViewSubItem(lvMonitorItems,fileName);
                  ListViewItem.ListViewSubItem output=new System.Windows.Forms.ListViewItem.ListViewSubItem(lvMonitorItems,transcodeProfileCombo.Text);
                  lvMonitorItems.SubItems.Add(input);
                  lvMonitorItems.SubItems.Add(output);
                  queueList.Items.Add(lvMonitorItems);
                  queuedAnything=true;
                  return;
               }
               AppendLog("*** Queue Empty");
               AppendLog("*** Transcoding: "+openConvertFolder.FileName);
               StartConversion(openConvertFolder.FileName,transcodeProfileCombo.Text);
               return;
            }
            // i counts files already started, 1 when the first was converted at once and 0
            // otherwise, so the loop queues only the rest.
            int i=0;
            if(queueMode==0) {
               //Checks file extensions
               string cFile=ProfileStore.GetProfile(transcodeProfileCombo.Text).GetAvsFile();
               if(avsList.Find(GetFileExtension(convertFiles[0]))!=null) {
                  string asfScript=Application.StartupPath+"\\avs\\"+avsList.Find(GetFileExtension(convertFiles[0])).GetText();
                  if(cFile!=""&&cFile!=null) {
                     asfScript=cFile;
                  }
                  AviSynthScriptWriter scriptWriter=new AviSynthScriptWriter(convertFiles[0],asfScript);
                  convertFiles[0]=scriptWriter.GetScriptFile();
               } else if(cFile!=""&&cFile!=null) {
                  AviSynthScriptWriter scriptWriter=new AviSynthScriptWriter(convertFiles[0],cFile);
                  convertFiles[0]=scriptWriter.GetScriptFile();
               }
            
               AppendLog("*** Queue Empty");
               AppendLog("*** Transcoding: "+convertFiles[0]);
               StartConversion(convertFiles[0],transcodeProfileCombo.Text);
               i++;
            }            
            // Each remaining file goes through the same script choice as the single-file case
            // before it is queued.
            for(int x=i;x<convertFiles.Length;x++) {
               //Checks file extensions
               string cFile=ProfileStore.GetProfile(transcodeProfileCombo.Text).GetAvsFile();
               if(avsList.Find(GetFileExtension(convertFiles[x]))!=null) {
                  string asfScript=Application.StartupPath+"\\avs\\"+avsList.Find(GetFileExtension(convertFiles[x])).GetText();
                  if(cFile!=""&&cFile!=null) {
                     asfScript=cFile;
                  }
                  AviSynthScriptWriter scriptWriter=new AviSynthScriptWriter(convertFiles[x],asfScript);
                  convertFiles[x]=scriptWriter.GetScriptFile();
               } else if(cFile!=""&&cFile!=null) {
                  AviSynthScriptWriter scriptWriter=new AviSynthScriptWriter(convertFiles[x],cFile);
                  convertFiles[x]=scriptWriter.GetScriptFile();
               }
               //Multi file convert
               AppendLog("*** Queueing: "+convertFiles[x]);
               ListViewItem lvMonitorItems=new System.Windows.Forms.ListViewItem(convertFiles[x]);
               string fileName=System.IO.Path.GetFileNameWithoutExtension(GetFileName(convertFiles[x]));
               ListViewItem.ListViewSubItem input=new System.Windows.Forms.ListViewItem.ListViewSubItem(lvMonitorItems,fileName);
               ListViewItem.ListViewSubItem output=new System.Windows.Forms.ListViewItem.ListViewSubItem(lvMonitorItems,transcodeProfileCombo.Text);
               lvMonitorItems.SubItems.Add(input);
               lvMonitorItems.SubItems.Add(output);
               queueList.Items.Add(lvMonitorItems);
               queuedAnything=true;
            }
         }
      }
      
      private void OnRemoveQueueItemClick(object sender, System.EventArgs e) {
         // The button stays enabled when the selection is cleared; then there is nothing to remove.
         if(queueList.SelectedItems.Count==0) {
            return;
         }
         // The prompt names the first selected row by its path in column 0.
         DialogResult result=MessageBox.Show(GetText("convertMsgBoxText2")+queueList.SelectedItems[0].Text, GetText("convertMsgBoxTitle2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
         if(result==DialogResult.Yes) {
            queueList.Items.Remove(queueList.SelectedItems[0]);
            // Removing the last row clears queuedAnything, so closing no longer asks about a
            // queue.
            if(queueList.Items.Count==0) {
               queuedAnything=false;
            }
            removeQueueButton.Enabled=false;
            pspProfileCombo.Text=settings.GetDefaultProfile();
            editJobGroup.Enabled=false;
         }
      }
      
      /// <summary>
      /// Switches the edit group to new-job mode through the convertButton6 caption before the
      /// dialog opens. Cancelling the dialog leaves that mode on with an empty title and the
      /// previous jobFileNameLabel text.
      /// </summary>
      private void OnNewJobClick(object sender, System.EventArgs e) {
         editJobGroup.Text=GetText("convertGroup4");
         applyJobButton.Text=GetText("convertButton6");
         jobTitleBox.Text="";
         pspProfileCombo.Text=transcodeProfileCombo.Text;
         editJobGroup.Enabled=true;   
         OpenFileDialog openp9Folder=new OpenFileDialog();
         openp9Folder.Filter="Media Files|*.avi;*.mpg;*.wmv;*.wma;*.asf;*.vob;*.mov;*.tivo;*.avs;|AVI Files|*.avi|MPEG Files|*.mpg|WMV Files|*.wmv;*.wma;*.asf;|VOB Files|*.vob|QuickTime Files|*.mov|TivoToGo Files|*.tivo|AviSynth Files|*.avs|All Files|*.*";
         openp9Folder.Title=GetText("convertOpenDlgTitle");
         if(openp9Folder.ShowDialog()==DialogResult.OK) {
            jobFileNameLabel.Text=openp9Folder.FileName;
            // The title defaults to the chosen file's name without its extension.
            jobTitleBox.Text=System.IO.Path.GetFileNameWithoutExtension(GetFileName(jobFileNameLabel.Text));
         }
      }
      
      /// <summary>
      /// The mode is picked by comparing the button caption with GetText results, so the captions
      /// set elsewhere must come from the same keys. In edit mode, the title and profile of the
      /// first selected row are overwritten. With no selection, the group is just reset.
      /// </summary>
      private void OnApplyJobClick(object sender, System.EventArgs e) {
         if(applyJobButton.Text==GetText("convertButton5")) {
            if(queueList.SelectedItems.Count==0 || queueList.Items.Count==0) {
               pspProfileCombo.Text=settings.GetDefaultProfile();
               editJobGroup.Enabled=false;
               return;
            }
            queueList.SelectedItems[0].SubItems[1].Text=jobTitleBox.Text;
            queueList.SelectedItems[0].SubItems[2].Text=pspProfileCombo.Text;
            return;
         }
         if(applyJobButton.Text==GetText("convertButton6")) {
            //Checks file extensions
            string cFile=ProfileStore.GetProfile(pspProfileCombo.Text).GetAvsFile();
            if(avsList.Find(GetFileExtension(jobFileNameLabel.Text))!=null) {
               string asfScript=Application.StartupPath+"\\avs\\"+avsList.Find(GetFileExtension(jobFileNameLabel.Text)).GetText();
               if(cFile!=""&&cFile!=null) {
                  asfScript=cFile;
               }
               AviSynthScriptWriter scriptWriter=new AviSynthScriptWriter(jobFileNameLabel.Text,asfScript);
               jobFileNameLabel.Text=scriptWriter.GetScriptFile();
            } else if(cFile!=""&&cFile!=null) {
               AviSynthScriptWriter scriptWriter=new AviSynthScriptWriter(jobFileNameLabel.Text,cFile);
               jobFileNameLabel.Text=scriptWriter.GetScriptFile();
            }
         
            if(queueMode!=0) {
               AppendLog("*** Queueing: "+jobFileNameLabel.Text);
               ListViewItem lvMonitorItems=new System.Windows.Forms.ListViewItem(jobFileNameLabel.Text);
               ListViewItem.ListViewSubItem input=new System.Windows.Forms.ListViewItem.ListViewSubItem(lvMonitorItems,jobTitleBox.Text);
               ListViewItem.ListViewSubItem output=new System.Windows.Forms.ListViewItem.ListViewSubItem(lvMonitorItems,pspProfileCombo.Text);
               lvMonitorItems.SubItems.Add(input);
               lvMonitorItems.SubItems.Add(output);
               queueList.Items.Add(lvMonitorItems);
               queuedAnything=true;
            } else {
               AppendLog("*** Queue Empty");
               AppendLog("*** Transcoding: "+jobFileNameLabel.Text);
               StartConversion(jobFileNameLabel.Text,jobTitleBox.Text,pspProfileCombo.Text);
            }
            // After a new job is queued or started, the group returns to edit mode with the
            // default profile and is disabled.
            editJobGroup.Text=GetText("convertGroup3");
            jobTitleBox.Text="";
            pspProfileCombo.Text=settings.GetDefaultProfile();
            applyJobButton.Text=GetText("convertButton5");
            editJobGroup.Enabled=false;
         }
      }
      
      /// <summary>
      /// The title is the input name without its extension, so "C:\v\clip.avi" becomes "clip".
      /// Callers pass the profile as the second argument, and it is forwarded as csCombo.
      /// </summary>
      private void StartConversion(string inFile,string outFile) {
         string strOutput=System.IO.Path.GetFileNameWithoutExtension(GetFileName(inFile));
         StartConversion(inFile,strOutput,outFile);
      }
      
      private void StartConversion(string inFile,string outFile,string csCombo) {
         // queueMode is set before the job is built, so files added while it runs are queued.
         queueMode=1;
         // The current video number goes to the job and the box moves on by one, so "7" gives the
         // job 7 and leaves "8". Text that is not a number throws here, and this method does not
         // catch it.
         int convertI=Int32.Parse(videoNumberBox.Text);
         Encoder=new TranscodeJob(inFile,outFile,csCombo,convertI,sourcePathBox.Text,Application.StartupPath+"\\temp");
         convertI++;
         videoNumberBox.Text=convertI.ToString();
         
         StartPass();
      }  
      
      /// <summary>
      /// queueList must hold at least one row, or Items[0] throws. The row is read and started
      /// before it is removed. Emptying the list clears queuedAnything and resets the edit group.
      /// </summary>
      private void StartNextQueuedJob() {
         StartConversion(queueList.Items[0].Text,queueList.Items[0].SubItems[1].Text,queueList.Items[0].SubItems[2].Text);
         queueList.Items.Remove(queueList.Items[0]);
         if(queueList.Items.Count==0) {
            queuedAnything=false;
            editJobGroup.Text=GetText("convertGroup3");
            jobTitleBox.Text="";
            pspProfileCombo.Text=settings.GetDefaultProfile();
            applyJobButton.Text=GetText("convertButton5");
            editJobGroup.Enabled=false;            
         }
      }
      
      private void UpdateTranscodeStats(string message,string sAvgFPS) {
         // Only the title shows the passed message; the other labels go back to their captions,
         // and the last one adds the average FPS text.
         this.titleLabel.Text=message;
         this.frameLabel.Text=GetText("transStats1");
         this.sizeLabel.Text=GetText("transStats2");
         this.timeLabel.Text=GetText("transStats3");
         this.bitrateLabel.Text=GetText("transStats4");
         this.locationLabel.Text=GetText("transStats5")+" "+sAvgFPS;
      }

      /// <summary>
      /// Returns the lower-cased text after the last dot, so "Movie.Part1.AVI" gives "avi". A name
      /// without a dot comes back whole and lower-cased, so "README" gives "readme". A dot in a
      /// folder name counts too: "C:\my.dir\file" gives "dir\file".
      /// </summary>
      private string GetFileExtension(string fileName) {
         string[] fileSplit;
         string fileTemp=fileName;
         fileSplit=fileTemp.Split('.');
         return fileSplit[fileSplit.Length-1].ToLower();
      }
      
      private void OnCancelConversionClick(object sender, System.EventArgs e) {
         DialogResult result=MessageBox.Show(GetText("convertMsgBoxText1"),GetText("convertMsgBoxTitle1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
         if(result==DialogResult.Yes) {
            // With no currentJob the confirmation has no effect.
            if(currentJob!=null) {
               currentJob.Cancel();
            }
         }
      }
   }  
}
