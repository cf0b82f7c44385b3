/*
 * Estimates output file sizes from the chosen bitrates, sets a video's thumbnail from the encoder
 * or from a JPG, and applies an edited title, file name and date to a selected video. The size
 * methods fill labels whose captions come from GetText, and ResetSizeEstimates restores those
 * captions without values. Both thumbnail handlers require exactly one item to be selected in the
 * My Computer list. ApplyFileProperties takes its folder and file from whichever list has a
 * selection, then retitles, renames and redates the file, refreshes that list and reselects the
 * renamed item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MsvTagger;
using System.IO;

namespace pspVideo9
{	
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void UpdateSizeEstimates()
		{
			int videoRate=0;
			// Each box's text loses its last five characters, a unit suffix, and the leading
			// number that remains is added to the total; an exception here is not caught inside
			// this method.
			videoRate+=int.Parse(customVideoBitrateCombo.Text.Substring(0,customVideoBitrateCombo.Text.Length-5));
			videoRate+=int.Parse(audioBitrateBox.Text.Substring(0,audioBitrateBox.Text.Length-5));
			// These are minutes, and the index decides which label gets the figure.
			int[] sampleTimes={23,30,43,60,120};
			for(int i=0;i<sampleTimes.Length;i++)
			{
				int sampleTime=sampleTimes[i]*60;
				// The arithmetic stays integer until the division by 1024d, so the division by 8
				// truncates. For example, 23 min gives 1380 s, and with a combined rate of 768
				// that is 1059840/8 = 132480, then /1024 = 129.375, shown as 129.38 MB.
				double Size=sampleTime*videoRate/8/1024d;
				Size=Math.Round(Size,2);
				if(i==0)
					size23Label.Text="23 "+GetText("picText4")+": "+Size.ToString()+" MB";
				else if(i==1)
					size30Label.Text="30 "+GetText("picText4")+": "+Size.ToString()+" MB";
				else if(i==2)
					size43Label.Text="43 "+GetText("picText4")+": "+Size.ToString()+" MB";
				else if(i==3)
					size1HourLabel.Text="1 "+GetText("picText12")+": "+Size.ToString()+" MB";
				else if(i==4)
					size2HourLabel.Text="2 "+GetText("picText3")+": "+Size.ToString()+" MB";
			}
			try
			{
				// An empty or non-numeric hours, minutes or seconds box throws here and only the
				// warning is shown, after the fixed-length labels above have already been updated.
				int seconds=int.Parse(hoursBox.Text)*60*60+int.Parse(minutesBox.Text)*60+int.Parse(secondsBox.Text);
				double actualSize=seconds*videoRate/8/1024d;
				actualSize=Math.Round(actualSize,2);
				totalSizeLabel.Text=GetText("picText11")+": "+actualSize.ToString()+" MB";
			}
			catch(Exception)
			{
				// GetText supplies the localized warning text.
				MessageBox.Show(GetText("picMsgBoxText1"),"PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		private void ResetSizeEstimates()
		{
			totalSizeLabel.Text=GetText("picText11")+":";
			size23Label.Text="23 "+GetText("picText4")+":";
			size30Label.Text="30 "+GetText("picText4")+":";
			size43Label.Text="43 "+GetText("picText4")+":";
			size1HourLabel.Text="1 "+GetText("picText12")+":";
			size2HourLabel.Text="2 "+GetText("picText3")+":";
		}
		private void ThumbnailFromVideo(object sender, EventArgs e)
		{
			if(myComputerList.SelectedItems.Count!=1)
			{
				MessageBox.Show("You must select a video from the My Computer List","PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			try
			{
				// The form opens modelessly and gets the current folder and the selected file
				// name.
				EncodeForm encodeForm=new EncodeForm(this,myComputerPath.Text,myComputerList.SelectedItems[0].Text,sharedData);
				encodeForm.Show();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error: "+ex,"PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		private void ThumbnailFromFile(object sender, EventArgs e)
		{
			if(myComputerList.SelectedItems.Count!=1)
			{
				MessageBox.Show("You must select a video from the My Computer List","PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			OpenFileDialog openFileDialog=new OpenFileDialog();
			openFileDialog.Filter="JPG Files|*.jpg";
			openFileDialog.Title="Select an Image File";
			// Several files may be picked, but FileName gives only the first one.
			openFileDialog.Multiselect=true;
			if(openFileDialog.ShowDialog()==DialogResult.OK)
			{
				Image.GetThumbnailImageAbort myCallback=new Image.GetThumbnailImageAbort(ThumbnailAbort);
				Bitmap myBitmap=new Bitmap(openFileDialog.FileName);
				Image myThumbnail=myBitmap.GetThumbnailImage(160,120,myCallback,IntPtr.Zero);
				// The thumbnail is a separate image, so the source bitmap can be disposed at this
				// point.
				myBitmap.Dispose();
				thumbnailBox.Image=myThumbnail;
				// The last three characters are replaced, so M4V00001.MP4 becomes M4V00001.THM in
				// the same folder.
				string filename=myComputerList.SelectedItems[0].Text.Substring(0,myComputerList.SelectedItems[0].Text.Length-3)+"THM";
				// Image.Save hands the path to the native image library, which MONO_IOMAP does not
				// reach, so the path is given in this host's form.
				myThumbnail.Save((myComputerPath.Text+@"\"+filename).Replace('\\',Path.DirectorySeparatorChar),System.Drawing.Imaging.ImageFormat.Jpeg);
			}
		}
		public void LoadThumbnail(string path)
		{
			// Loading through a stream that is closed afterwards keeps the file from staying
			// locked by the Image; the picture is copied, as an image needs its stream for its life.
			FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
			try
			{
				using (Image image = Image.FromStream(fileStream))
					thumbnailBox.Image = new Bitmap(image);
			}
			finally
			{
				fileStream.Close();
			}
		}
		/// <summary>
		/// GetThumbnailImage requires this delegate; returning false means the thumbnail is never
		/// cancelled.
		/// </summary>
		public bool ThumbnailAbort()
		{
			return false;
		}
		private void ApplyFileProperties(object sender, EventArgs e)
		{
			try
			{
				bool thmFile=true;
				string path="";
				string oldname="";
				string oldtitle="";
				// If no My Computer item is selected, the destination list is the source and no
				// THM flag is set. If both lists have selections, neither branch runs and path
				// stays empty. If neither list has a selection, indexing [0] throws and the last
				// catch reports it.
				if(myComputerList.SelectedItems.Count==0)
				{
					path=destPathLabel.Text+"\\";
					oldname=destFileList.SelectedItems[0].Text;
					oldtitle=destFileList.SelectedItems[0].SubItems[2].Text;
					thmFile=false;
				}
				if(destFileList.SelectedItems.Count==0)
				{
					path=myComputerPath.Text+"\\";
					oldname=myComputerList.SelectedItems[0].Text;
					oldtitle=myComputerList.SelectedItems[0].SubItems[2].Text;
					thmFile=true;
				}
				if(fileTitleBox.Text!=oldtitle)
				{
					try
					{
						// On failure the tag object is disposed and the exception is rethrown to
						// the message below; a failed retitle does not stop the rename.
						MsvTags mvt=new MsvTags(path+oldname);
						try
						{
							mvt.SetTagTitle(fileTitleBox.Text);
							mvt.SetTagEncoder("PSP Video 9");
						}
						catch(Exception)
						{
							mvt.Dispose();
							throw;
						}
						mvt.Dispose();
					}
					catch(Exception ex)
					{
						MessageBox.Show("Error: Could not change title "+ex,"PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
				}
				if(fileNameBox.Text!=oldname)
				{
					// The check is case-sensitive, so M4V00001.MP4 passes and clip.mp4 is rejected
					// before any date is set.
					if(((fileNameBox.Text.StartsWith("M4V")||fileNameBox.Text.StartsWith("MAQ"))&&fileNameBox.Text.EndsWith(".MP4")))
					{
						if(!File.Exists(path+fileNameBox.Text))
						{
							// The date step below opens the file by its new name.
							CopyFileWithThumb(path,oldname,fileNameBox.Text);
						}
						else
						{
							MessageBox.Show("A file with the same name already exists. Please use a different name.","PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}
					}
					else
					{
						MessageBox.Show("Filename must be in M4V#####.MP4 (SP) or MAQ#####.MP4 (AVC) format","PSP Video 9",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
						
				}
				// The date comes from one picker and the time of day from the other: a date-added
				// value of 5 March and a date-taken time of 14:07:30 combine into 5 March
				// 14:07:30.
				DateTime csDate=new DateTime(dateAddedPicker.Value.Year,dateAddedPicker.Value.Month,dateAddedPicker.Value.Day,dateTakenPicker.Value.Hour,dateTakenPicker.Value.Minute,dateTakenPicker.Value.Second);
				FileInfo f=new FileInfo(path+fileNameBox.Text);
				f.CreationTime=csDate;
				// This host keeps no creation time that can be set: Mono reports the earlier of
				// the file's change and write times, so the write time carries the date.
				f.LastWriteTime=csDate;
				if(thmFile)
				{
					// Argument 0 refreshes the My Computer list and 1 the destination list; the
					// loop then reselects the renamed file.
					RefreshFileList(0,myComputerPath.Text);
					for(int i=0;i<myComputerList.Items.Count;i++)
					{
						if(myComputerList.Items[i].Text==fileNameBox.Text)
						{
							myComputerList.Focus();
							myComputerList.Items[i].Selected=true;
						}
					} 
				}
				else
				{
					RefreshFileList(1,destPathLabel.Text);
					for(int i=0;i<destFileList.Items.Count;i++)
					{
						if(destFileList.Items[i].Text==fileNameBox.Text)
						{
							destFileList.Focus();
							destFileList.Items[i].Selected=true;
						}
					} 
				}
			}
			catch(IOException ioExc)
			{
				// Each failure type gets its own localized message followed by the exception text.
				MessageBox.Show(GetText("copyMsgBoxText2")+"\n"+ioExc);
			}
			catch(UnauthorizedAccessException uaExc)
			{
				MessageBox.Show(GetText("copyMsgBoxText3")+"\n"+uaExc);
			}
			catch(Exception exc)
			{
				MessageBox.Show(GetText("copyMsgBoxText4")+": "+exc);
			}
		}
	}
}
