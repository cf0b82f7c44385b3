/*
 * Runs a conversion as a chain of ffmpeg steps tracked by queueMode (1, 2 or 3, with 0 meaning
 * idle), and lets the user edit encoding profiles. StartPass launches the step that queueMode
 * names, and sends every output line to OnJobLine, which fills the progress labels. Completion
 * goes to OnJobPassComplete, which picks the next step, and failure goes to CleanupTempFiles.
 * OnJobPassComplete reads the size that OnJobLine wrote into sizeLabel to decide whether a pass
 * worked, and after the last step FinishQueue removes the pass logs, tags the output and starts
 * the next queued job. The profile editor uses ProfileStore's edit mode (0 none, 1 new, 2
 * editing), which SaveProfile reads to choose between adding and updating.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Globalization;
using MsvTagger;

namespace pspVideo9
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the ffmpeg command for the step in queueMode and starts it, so callers set
		/// queueMode to 1, 2 or 3 first. Any other value resets queueMode to 0.
		/// </summary>
		private void StartPass()
		{
			string fileloc = "", args = "";
			switch(queueMode)
			{
				case 1:
					// Step 1 reloads the profile by its key, so the pass count checked below and
					// every later BuildCommandForStep call use the profile's stored settings.
					Encoder.SetProfile(ProfileStore.GetProfile(Encoder.GetProfileKey()));
					if(Encoder.GetPasses() == 1)
					{
						UpdateTranscodeStats(GetText("transTitle9"), Encoder.GetOutputPath());
					}
					else
					{
						UpdateTranscodeStats(GetText("transTitle5"), Encoder.GetOutputPath());
					}

					fileloc = Application.StartupPath + "\\apps\\ffmpeg.exe";
					args = Encoder.BuildCommandForStep(1);

					break;
				case 2:
					UpdateTranscodeStats(GetText("transTitle6"), Encoder.GetOutputPath());

					fileloc = Application.StartupPath + "\\apps\\ffmpeg.exe";
					args = Encoder.BuildCommandForStep(2);									

					break;
				case 3:
					titleLabel.Text = GetText("transTitle2");

					fileloc = Application.StartupPath + "\\apps\\ffmpeg.exe";
					args = Encoder.BuildCommandForStep(3);
					break;
				default:
					queueMode = 0;
					break;

			}

			if(verboseLogCheck.Checked)
			{
				logBox.Text = logBox.Text + "### " + fileloc + " " + args + Environment.NewLine + Environment.NewLine;
			}

			// A new job is made for each step. Both output and error lines go to OnJobLine, so
			// parsing works whichever stream ffmpeg writes a line to.
			currentJob = new FfmpegJob(this);
			currentJob.FileName = fileloc;
			currentJob.Arguments = args;
			currentJob.OutputReceived += new JobLineHandler(OnJobLine);
				currentJob.ErrorReceived += new JobLineHandler(OnJobLine);
			// Completed moves the chain forward. Failed skips that and goes straight to cleanup,
			// which clears queueMode and deletes the partial output.
			currentJob.Completed += new System.EventHandler(OnJobPassComplete);
				currentJob.Failed += new System.EventHandler(CleanupTempFiles);
			currentJob.Start();
		}

		/// <summary>
		/// Handles one line of job output. The Duration and frame lines are parsed only in steps 1
		/// and 2, while the error checks below run in every step.
		/// </summary>
		private void OnJobLine(object sender, JobOutputEventArgs e)
		{
			if(verboseLogCheck.Checked)
			{
				logBox.Text = logBox.Text + e.Line + Environment.NewLine;
			}

			string[] x, y;
			switch(queueMode)
			{
				case 1:	
				case 2:	
					// Example: "  Duration: 01:02:03.50, start: 0.0" split on ',' and then ':'
					// gives " 01", "02" and "03.50", so 1*3600 + 2*60 + 3.5 = 3723.5 s, stored as
					// 3723500 ms. The en-US format makes '.' the decimal separator whatever the
					// system culture is.
					if(e.Line.StartsWith("  Duration"))
					{
						x = e.Line.Split(',');
						y = x[0].Split(':');
						
						try
						{
							CultureInfo provider = new CultureInfo("en-US");
							NumberFormatInfo decsep = provider.NumberFormat;
							Encoder.SetDurationMs((int)((double.Parse(y[1].Trim(), decsep) * 60.0 * 60.0 + double.Parse(y[2], decsep) * 60.0 + double.Parse(y[3], decsep)) * 1000.0));
						}
						catch(System.Exception)
						{
							if(verboseLogCheck.Checked)
							{
								logBox.Text = logBox.Text + "Exception: 100001 - The total time could not be read from FFMPEG" + Environment.NewLine;
							}

							// If the duration can't be parsed, a fixed 108000 seconds is stored,
							// so the progress division below still has a nonzero divisor.
							Encoder.SetDurationMs(108000 * 1000);
						}

						if(verboseLogCheck.Checked)
						{
							logBox.Text = logBox.Text + "Total Seconds: " + Encoder.GetDurationSeconds().ToString() + Environment.NewLine;
						}
					}
					else if(e.Line.StartsWith("frame"))
					{
						// The first progress line of a step replaces the "Starting" title with the
						// pass message, whose "(Pass 1)" or "(Pass 2)" ending is checked further
						// down.
						if(titleLabel.Text.StartsWith("Starting"))
						{
							titleLabel.Text = Encoder.BuildProgressMessage(queueMode);
						}

						// Expects the fields frame, q, size, time and bitrate in that order. For
						// example "frame=  250 q=5.0 size=    1024kB time=10.00 bitrate=
						// 838.9kbits/s" splits on '=' into parts whose tails hold the next field's
						// name.
						y = e.Line.Split('=');

						try
						{
							// Each cut removes the following field name: 1 character for "q", 4
							// for "time" and 7 for "bitrate". Trim then drops the spaces, giving
							// "250", "1024kB" and "10.00". The size keeps its "kB" suffix, which
							// OnJobPassComplete strips off.
							y[1] = y[1].Substring(0, y[1].Length - 1);
							y[3] = y[3].Substring(0, y[3].Length - 4);
							y[4] = y[4].Substring(0, y[4].Length - 7);

							frameLabel.Text = GetText("transStats1") + " " + y[1].Trim();
							sizeLabel.Text = GetText("transStats2") + " " + y[3].Trim();
							timeLabel.Text = GetText("transStats3") + " " + y[4].Trim() + "s";
							bitrateLabel.Text = GetText("transStats4") + " " + y[5].Trim();

							CultureInfo provider = new CultureInfo("en-US");
							NumberFormatInfo decsep = provider.NumberFormat;

							if(verboseLogCheck.Checked)
							{
								logBox.Text = logBox.Text + "Curr Time: " + y[4].Trim() + Environment.NewLine;
							}

							// The percentage is elapsed time over the whole source duration, so
							// each pass runs from 0 to 100 on its own. Example: 1861.75 s of
							// 3723.5 s gives 50.
							double d = double.Parse(y[4].Trim(), decsep);
							progressBar.Value = (int)((d / Encoder.GetDurationSeconds()) * 100.0);
							
							string status = "Converting: " + Encoder.GetSourceFileName() + " - " + progressBar.Value.ToString() + "%";
							if(titleLabel.Text.EndsWith("(Pass 1)"))
							{
								status = status + GetText("transTitle3");
							}
							else if(titleLabel.Text.EndsWith("(Pass 2)"))
							{
								status = status + GetText("transTitle4");
							}
							trayIcon.Text = status;
						}
						catch(System.Exception)
						{
							if(verboseLogCheck.Checked)
							{
								logBox.Text = logBox.Text + "Exception: 100000" + Environment.NewLine;
							}
						}
					}

					break;
			}

			//Handle Errors
			if(e.Line.StartsWith("A>Unsupported codec"))
			{
				UpdateTranscodeStats(GetText("transError2"), "");
			}
			else if(e.Line.StartsWith("A>[psp @ 0x410dd0]PSP mode need width*height < 76800"))
			{
				UpdateTranscodeStats(GetText("transError3"), "");
			}
			else if(e.Line.StartsWith("A>[psp @ 0x410dd0]PSP mode need one video and one audio stream"))
			{
				UpdateTranscodeStats(GetText("transError4"), "");
			}
			else if(e.Line.StartsWith("A>[mov,mp4,m4a,3gp,3g2 @ 0x40d860]mov: header not found !!!"))
			{
				UpdateTranscodeStats(GetText("transError5"), "");
			}
			else if(e.Line.StartsWith("A>[avs @ 0x410dd0]failed to load Avisynth : Cannot load avisynth.dll"))
			{
				UpdateTranscodeStats(GetText("transError6"), "");
			}
		}

		/// <summary>
		/// Moves the chain forward when a step ends: 1 goes to 2 for two-pass profiles or to 3 for
		/// one-pass, 2 goes to 3, and 3 goes to 0. A nonzero result starts the next step, and 0
		/// finishes the queue.
		/// </summary>
		private void OnJobPassComplete(object sender, System.EventArgs e)
		{
			switch(queueMode)
			{
				case 1:													
					// If sizeLabel still reads the bare transStats2 label, no progress line was ever
					// parsed. The pass is treated as failed and sent to cleanup instead of going on.
					if(sizeLabel.Text != GetText("transStats2"))
					{
						// Removes the label and its space before the size and the 2-character unit
						// suffix, for example "Filesize: 1234kB" gives 1234.
						Encoder.SetEstimatedSize(int.Parse(sizeLabel.Text.Substring(GetText("transStats2").Length + 1, sizeLabel.Text.Length - GetText("transStats2").Length - 3)));
						if(Encoder.GetPasses() == 1)
						{
							queueMode = 3;
						}
						else
						{
							queueMode = 2;
						}	
					}
					else
					{
						CleanupTempFiles(sender, e);
						return;
                    }

					break;
				case 2:					
					// Same check for pass 2. The estimated size is overwritten with the figure
					// from the second pass.
					if(sizeLabel.Text != GetText("transStats2"))
					{
						Encoder.SetEstimatedSize(int.Parse(sizeLabel.Text.Substring(GetText("transStats2").Length + 1, sizeLabel.Text.Length - GetText("transStats2").Length - 3)));
					    queueMode = 3;
                    }
					else
					{
						CleanupTempFiles(sender, e);
						// Returning here skips both StartPass and FinishQueue. CleanupTempFiles
						// has already reset queueMode and may have started the next queued job.
						return;
					}

					break;
				case 3:
					queueMode = 0;
					break;
			}

			if(queueMode != 0)
			{
				StartPass();
			}
			else
			{
                FinishQueue();
			}
		}

		/// <summary>
		/// Used as the job's Failed handler and also called directly when a pass produced no
		/// progress. queueMode is cleared first so that nothing later starts another step of this
		/// conversion.
		/// </summary>
		private void CleanupTempFiles(object sender, System.EventArgs e)
		{
			queueMode = 0;

			// The generic error title is shown unless the title already starts with the
			// transTitle8 text.
			if(!titleLabel.Text.StartsWith(GetText("transTitle8")))
			{
				UpdateTranscodeStats(GetText("transError1"), "");
			}

			progressBar.Value = 0;
			
			try
			{
				if(verboseLogCheck.Checked)
				{
					logBox.Text = logBox.Text + "*** Deleting: " + Encoder.GetOutputPath() + Environment.NewLine;
				}

				// Unlike FinishQueue, this deletes the partial output file itself. The first
				// deletion that throws skips the rest, and the exception is only logged.
				File.Delete(Encoder.GetOutputPath());

				if(Encoder.GetPasses() == 2)
				{
					if(verboseLogCheck.Checked)
					{
						logBox.Text = logBox.Text + "*** Deleting: " + Encoder.GetOutputPath().Substring(0, Encoder.GetOutputPath().Length - 4) + "-0.log" + Environment.NewLine;
					}

					// The pass log name drops the last 4 characters of the output path, so
					// "C:\out\clip.mp4" becomes "C:\out\clip-0.log". This assumes a dot and a
					// three-letter extension.
					File.Delete(Encoder.GetOutputPath().Substring(0, Encoder.GetOutputPath().Length - 4) + "-0.log");

					// Also removes every file in the output folder whose name starts with xvidff,
					// not only files from this job.
					string[] logFiles = Directory.GetFiles(Encoder.GetOutputDir(), "xvidff*");				
					foreach(string file in logFiles)
					{
						if(verboseLogCheck.Checked)
						{
							logBox.Text = logBox.Text + "*** Deleting: " + Encoder.GetOutputDir() + "\\" + file + Environment.NewLine;
						}

						File.Delete(file);
					}
				}
			}
			catch(System.Exception e2)
			{
				if(verboseLogCheck.Checked)
				{
					logBox.Text = logBox.Text + "Exception raised while deleting: " + Environment.NewLine + e2 + Environment.NewLine;
				}
			}

			// After a failure the queue goes on to the next job rather than stopping.
			if(queuedAnything)
			{
				StartNextQueuedJob();
			}
        }

        /// <summary>
        /// End of a successful conversion. It keeps the output file, removes only the two-pass
        /// logs, writes the encoder tag, refreshes the file list and then moves the queue on.
        /// </summary>
        private void FinishQueue()
        {
            queueMode = 0;

            //Delete all other files
            if (Encoder.GetPasses() == 2)
            {
                if (verboseLogCheck.Checked)
                {
                    logBox.Text = logBox.Text + "*** Deleting: " + Encoder.GetOutputPath().Substring(0, Encoder.GetOutputPath().Length - 4) + "-0.log" + Environment.NewLine;
                }

                try
                {
                    File.Delete(Encoder.GetOutputPath().Substring(0, Encoder.GetOutputPath().Length - 4) + "-0.log");

                    string[] logFiles = Directory.GetFiles(Encoder.GetOutputDir(), "xvidff*");
                    foreach (string file in logFiles)
                    {
                        File.Delete(file);
                        if (verboseLogCheck.Checked)
                        {
                            logBox.Text = logBox.Text + "*** Deleting: " + Encoder.GetOutputDir() + "\\" + file + Environment.NewLine;
                        }
                    }
                }
                catch (System.Exception e2)
                {
                    if (verboseLogCheck.Checked)
                    {
                        logBox.Text = logBox.Text + "Exception raised while deleting: " + Environment.NewLine + e2 + Environment.NewLine;
                    }
                }
            }

            try
            {
                // Tagging is best effort. The inner finally releases the tag object even when
                // SetTagEncoder throws, and the outer catch covers a constructor that throws, so a
                // tagging error never stops the queue.
                MsvTags se = new MsvTags(Encoder.GetOutputPath());

                try
                {
                    se.SetTagEncoder("PSP Video 9");

                }
                catch (System.Exception)
                {
                }
                finally
                {
                    se.Dispose();
                }
            }
            catch (System.Exception)
            {
            }

            //Alert the user that the conversion is finished
            UpdateTranscodeStats(GetText("transTitle7"), "");
            progressBar.Value = 0;
            RefreshFileList(0, myComputerPath.Text);

            // The file is only queued for copying here, after tagging, so the copy gets the tagged
            // file.
            if (autoCopyCheck.Checked)
            {
                QueueFileForCopy(Encoder.GetOutputFileName());
            }

            if (queuedAnything)
            {   
                StartNextQueuedJob();
            }
            else
            {
                trayIcon.Text = "PSP Video 9 - No Jobs Queued";
            }
        }

		/// <summary>
		/// Fills the editor from the selected profile and returns at once when nothing is selected.
		/// It ends by setting edit mode 2, so the next save updates this profile.
		/// </summary>
		private void LoadSelectedProfile(object sender, System.EventArgs e)
		{
			string xmp = (string)profileList.SelectedItem;

			if(xmp == null)
			{
				return;
			}

			Profile sf = ProfileStore.GetProfile(xmp);

			profileNameBox.Text = sf.getName();
            modeCombo.Text = sf.GetMode();

            // FQ-VBR modes show the quality scale in the bitrate box and relabel it, and other
            // modes show the bitrate with a " kbps" suffix.
            if (modeCombo.Text.EndsWith("FQ-VBR"))
            {
                videoBitrateLabel.Text = GetText("proText7");
                videoBitrateCombo.Text = sf.GetQscale().ToString();
            }
            else
            {
                videoBitrateLabel.Text = GetText("proGroup3");
                videoBitrateCombo.Text = sf.GetVideoBitrate().ToString() + " kbps";
            }

			// The minRateBox and maxRateBox controls hold the profile's min and max rates, and
			// SaveProfile passes them back in the same slots. Keep both directions in step when
			// changing any of these.
			minRateBox.Text = sf.GetMinRate().ToString();
			maxRateBox.Text = sf.GetMaxRate().ToString();
			resolutionBox.Text = sf.GetResolution();

			CultureInfo provider = new CultureInfo("en-US");
			NumberFormatInfo decsep = provider.NumberFormat;

            // Formatting with en-US gives a '.' decimal point, so 29.97 becomes "29.97 fps",
            // matching the entries PopulateFormatOptions adds.
            string fps = sf.GetFramerate().ToString(decsep);

			fpsBox.Text = fps + " fps";
			
			// Any pass count other than 1 is shown as "Two".
			if(sf.GetPasses() == 1)
			{
				passesCombo.Text = "One";
			}
			else
			{
				passesCombo.Text = "Two";
			}
			
			profileAudioBitrateBox.Text =  sf.GetAudioBitrate().ToString() + " kbps";
			
			if(sf.GetAudioChannels() == 1)
			{
				channelsCombo.Text =  "Mono";
			}
			else
			{
				channelsCombo.Text =  "Stereo";
			}
			
			volumeBox.Text = sf.GetVolume() + "%";

			// The slider moves in steps of 20%: 150% gives integer 150 / 20 = 7, and anything over
			// 200% is pinned to 10. Moving the slider afterwards rewrites the box as a multiple of
			// 20, so 7 becomes 140%.
			if(sf.GetVolume() > 200)
			{
				volumeTrack.Value = 10;
			}
			else
			{
				volumeTrack.Value = sf.GetVolume() / 20;
			}

			sampleRateBox.Text = sf.GetSampleRate() + " Hz";			
			extraArgsBox.Text = sf.GetCustomFlags();			
			cropCheck.Checked = sf.IsCropEnabled();
			cropGroup.Enabled = cropCheck.Checked;
			cropTopBox.Value = sf.GetCropTop();
			cropBottomBox.Value = sf.GetCropBottom();
			cropLeftBox.Value = sf.GetCropLeft();
			cropRightBox.Value = sf.GetCropRight();
			avisynthPathBox.Text = sf.GetAvsFile();
			removeProfileButton.Enabled = true;

			ProfileStore.SetEditMode(2);
		}

		/// <summary>
		/// Starts a new profile in edit mode 1. Only the name and rate boxes are cleared, so the
		/// other fields keep the values of the last loaded profile as a starting point.
		/// </summary>
		private void NewProfile(object sender, System.EventArgs e)
		{
            ProfileStore.SetEditMode(1);            
            removeProfileButton.Enabled = false;

            profileNameBox.Text = "";
            minRateBox.Text = "0";
            maxRateBox.Text = "0";
		}

		private void DeleteProfile(object sender, System.EventArgs e)
		{
            // The last remaining profile can't be deleted, so the lists always keep at least one
            // entry.
            if (profileList.Items.Count == 1)
            {
			    MessageBox.Show(GetText("proMsgBoxText1"), "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			    return;
            }

			DialogResult res = MessageBox.Show(GetText("proMsgBoxText2") + profileList.SelectedItem, "Confirm Profile Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(res == DialogResult.Yes)
			{
				removeProfileButton.Enabled = false;
				ProfileStore.RemoveProfile(profileList.SelectedItem);
				RefreshProfileLists();
				ProfileStore.SetEditMode(0);
			}
		}

		/// <summary>
		/// Saves the editor according to the edit mode and returns early when validation fails.
		/// Mode 1 adds a new profile and mode 2 updates the selected one. Edit mode is reset to 0
		/// afterwards even if the mode was 0 and nothing was saved.
		/// </summary>
		private void SaveProfile(object sender, System.EventArgs e)
		{
			if(!ValidateInputs())
			{
				return;
			}

			if(ProfileStore.GetEditMode() == 1)
			{
				Profile s = new Profile();
				
				s.SetValues(profileNameBox.Text, modeCombo.Text, videoBitrateCombo.Text, minRateBox.Text, maxRateBox.Text, resolutionBox.Text, fpsBox.Text, passesCombo.Text, profileAudioBitrateBox.Text, channelsCombo.Text, volumeBox.Text, sampleRateBox.Text, cropCheck.Checked, cropTopBox.Text, cropBottomBox.Text, cropLeftBox.Text, cropRightBox.Text, extraArgsBox.Text, avisynthPathBox.Text);
				ProfileStore.AddProfile(s);
				
				RefreshProfileLists();
				profileList.Text = s.getName();
				removeProfileButton.Enabled = false;
			}
			else if(ProfileStore.GetEditMode() == 2)
			{
				Profile s = ProfileStore.GetProfile(profileList.SelectedItem);
				profileList.Items.Remove(profileList.SelectedItem);
				// On a rename the profile is removed under its old name and added under the new
				// one before SetValues runs. SaveProfiles then writes the store.
				if(profileNameBox.Text != s.getName())
				{
					ProfileStore.RemoveProfile(s.getName());
					s.SetName(profileNameBox.Text);
					ProfileStore.AddProfile(s);
				}

				s.SetValues(profileNameBox.Text, modeCombo.Text, videoBitrateCombo.Text, minRateBox.Text, maxRateBox.Text, resolutionBox.Text, fpsBox.Text, passesCombo.Text, profileAudioBitrateBox.Text, channelsCombo.Text, volumeBox.Text, sampleRateBox.Text, cropCheck.Checked, cropTopBox.Text, cropBottomBox.Text, cropLeftBox.Text, cropRightBox.Text, extraArgsBox.Text, avisynthPathBox.Text);
				ProfileStore.SaveProfiles();
				RefreshProfileLists();
				// The lists were just rebuilt, so the saved profile is selected again by its name.
				profileList.Text = s.getName();
				removeProfileButton.Enabled = false;
			}

			ProfileStore.SetEditMode(0);
		}

		/// <summary>
		/// Rebuilds all four profile combos from the store. The three transcode selectors are reset
		/// to the default profile from settings, and profileList gets no selection here, so callers
		/// set it.
		/// </summary>
		private void RefreshProfileLists()
		{
			profileList.Items.Clear();
			FillProfileCombo(profileList, ProfileStore.GetProfiles());
			transcodeProfileCombo.Items.Clear();
			FillProfileCombo(transcodeProfileCombo, ProfileStore.GetProfiles());
			transcodeProfileCombo.Text = settings.GetDefaultProfile();
			pspProfileCombo.Items.Clear();
			FillProfileCombo(pspProfileCombo, ProfileStore.GetProfiles());
			pspProfileCombo.Text = settings.GetDefaultProfile();
			profileSelector.Items.Clear();
			FillProfileCombo(profileSelector, ProfileStore.GetProfiles());
			profileSelector.Text = settings.GetDefaultProfile();
		}

		/// <summary>
		/// Each slider step is 20%, so position 7 shows "140%".
		/// </summary>
		private void OnVolumeScroll(object sender, System.EventArgs e)
		{
			volumeBox.Text = (volumeTrack.Value * 20).ToString() + "%";
		}

		private void OnCropToggle(object sender, System.EventArgs e)
		{
            cropGroup.Enabled = cropCheck.Checked;
		}

		/// <summary>
		/// Only .avs files are offered. Cancelling the dialog leaves the current path unchanged.
		/// </summary>
		private void BrowseAviSynthFile(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "AviSynth Files|*.avs";
            dlg.Title = "Select a AviSynth File";
            if(dlg.ShowDialog() == DialogResult.OK)
            {
				avisynthPathBox.Text = dlg.FileName;
            }
		}

        /// <summary>
        /// Refills the editor's choice lists for the selected mode, keyed on the "SP &gt;" or "AVC
        /// &gt;" prefix, and leaves them untouched for any other mode. Only the item lists change,
        /// not the text already in each box.
        /// </summary>
        private void PopulateFormatOptions(object sender, System.EventArgs e)
        {
            if (modeCombo.Text.StartsWith("SP >"))
            {
                videoBitrateCombo.Items.Clear();
                // FQ-VBR lists quality-scale values (2–15 here, 1–31 for AVC) instead of bitrates,
                // matching the qscale that LoadSelectedProfile shows for these modes.
                if (modeCombo.Text == "SP > FQ-VBR")
                {
                    videoBitrateCombo.Items.AddRange(new object[] {
                    "2",
                    "3",
                    "4",
                    "5",
                    "6",
                    "7",
                    "8",
                    "9",
                    "10",
                    "11",
                    "12",
                    "13",
                    "14",
                    "15"});
                }
                else
                {
                    videoBitrateCombo.Items.AddRange(new object[] {
                    "128 kbps",
                    "256 kbps",
                    "384 kbps",
                    "512 kbps",
                    "576 kbps",
                    "640 kbps",
                    "768 kbps",
                    "900 kbps",
                    "1500 kbps"});
                }

                // SetAdvancedVisible(true) is called only for "SP > A-VBR", and every other mode
                // passes false.
                if (modeCombo.Text == "SP > A-VBR")
                {
                    SetAdvancedVisible(true);
                }
                else
                {
                    SetAdvancedVisible(false);
                }

                resolutionBox.Items.Clear();
                resolutionBox.Items.AddRange(new object[] {
                "176x120",
                "240x176",
                "320x176",
                "320x240",
                "368x208",
                "384x160",
                "416x176",
                "400x192",
                "480x160"});

                fpsBox.Items.Clear();
                fpsBox.Items.AddRange(new object[] {
                "14.985 fps",
                "29.97 fps"});

                passesCombo.Items.Clear();
                passesCombo.Items.AddRange(new object[] {
                "One",
                "Two"});

                profileAudioBitrateBox.Items.Clear();
                profileAudioBitrateBox.Items.AddRange(new object[] {
                "32 kbps",
                "48 kbps",
                "64 kbps",
                "80 kbps",
                "96 kbps",
                "112 kbps",
                "128 kbps"});

                sampleRateBox.Items.Clear();
                sampleRateBox.Items.AddRange(new object[] {
                "24000 Hz"});

                return;
            }

            // AVC offers only one pass, 29.97 fps and 48000 Hz, while SP above also offers two
            // passes and 14.985 fps at 24000 Hz.
            if (modeCombo.Text.StartsWith("AVC >"))
            {
                videoBitrateCombo.Items.Clear();
                if (modeCombo.Text == "AVC > FQ-VBR")
                {
                    videoBitrateCombo.Items.AddRange(new object[] {
                    "1",
                    "2",
                    "3",
                    "4",
                    "5",
                    "6",
                    "7",
                    "8",
                    "9",
                    "10",
                    "11",
                    "12",
                    "13",
                    "14",
                    "15",
                    "16",
                    "17",
                    "18",
                    "19",
                    "20",
                    "21",
                    "22",
                    "23",
                    "24",
                    "25",
                    "26",
                    "27",
                    "28",
                    "29",
                    "30",
                    "31"});
                }
                else
                {
                    videoBitrateCombo.Items.AddRange(new object[] {
                    "192 kbps",
                    "256 kbps",
                    "384 kbps",
                    "512 kbps",
                    "576 kbps",
                    "640 kbps",
                    "768 kbps",
                    "900 kbps",
                    "1536 kbps",
                    "2048 kbps",
                    "2560 kbps",
                    "3072 kbps",
                    "3584 kbps",
                    "4000 kbps"});
                }

                SetAdvancedVisible(false);

                resolutionBox.Items.Clear();
                resolutionBox.Items.AddRange(new object[] {
                "176x120",
                "240x176",
                "320x176",
                "320x240",
                "368x208",
                "384x160",
                "416x176",
                "400x192",
                "480x160"});

                fpsBox.Items.Clear();
                fpsBox.Items.AddRange(new object[] {
                "29.97 fps"});

                passesCombo.Items.Clear();
                passesCombo.Items.AddRange(new object[] {
                "One"});

                profileAudioBitrateBox.Items.Clear();
                profileAudioBitrateBox.Items.AddRange(new object[] {
                "32 kbps",
                "48 kbps",
                "64 kbps",
                "128 kbps",
                "160 kbps",
                "192 kbps",
                "224 kbps",
                "256 kbps",
                "320 kbps",
                "384 kbps",
                "576 kbps"});

                sampleRateBox.Items.Clear();
                sampleRateBox.Items.AddRange(new object[] {
                "48000 Hz"});

                return;
            }
        }
    }
}
