/*
 * Shows pages of JSON resource records in the main form's list and icon panels, downloads
 * resources on background workers with a progress bar, and handles toolbar actions. Both panel
 * builders turn a 1-based page number into a half-open index range [begin, end) over their record
 * array and add one control per record, with its JSON record in Tag for the click handlers. The
 * two DoWork handlers read "resInfo", "DownloadUrl" and "LocalPath" from the argument dictionary
 * and stream the file to disk in 1 KB chunks. Their completion handlers dispose the shared fpb
 * progress form. Most toolbar handlers first check BBTPublic.SingleLogin and only show a re-login
 * tip when it is set. Quitting confirms with the user, stops line video, COM and microphone, then
 * ExitApp posts logout and teaching-time records and deletes cached data before the application
 * exits.
 */
using banbantong.brower;
using banbantong.Settings;
using banbantong.tool;
using banbantong.Utils;
using banbantong.ViewForms;
using banbantong.wave;
using ErrorLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TeachMidDll;

namespace banbantong
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Rebuilds panelList for one page of lessonList and stacks the rows from y = 0 in steps of
		/// lessonRowHeight. The range is bounded by lessonTotal, not lessonList.Count, so
		/// lessonTotal must not exceed the list length. Example: lessonPageSize 10, lessonTotal 23,
		/// page 3 gives beginIndex 20 and endIndex 23, which is three rows.
		/// </summary>
		private void InitClassRows(int pageno)
		{
			this.panelList.BackColor = System.Drawing.Color.White;
			// Removing the previous page's controls and resetting locationY makes the first new
			// row start at the top of the panel.
			this.panelList.Controls.Clear();
			this.locationY = 0;
			if (pageno == 1)
			{
				this.beginIndex = 0;
			}
			else
			{
				this.beginIndex = (pageno - 1) * this.lessonPageSize;
			}
			// endIndex is capped at lessonTotal so the last page can be shorter than a full page.
			// The page-1 branch gives the same result as the general formula with pageno = 1.
			if (pageno == 1)
			{
				if (this.lessonTotal <= this.lessonPageSize)
				{
					this.endIndex = this.lessonTotal;
				}
				else
				{
					this.endIndex = this.lessonPageSize;
				}
			}
			else
			{
				if (this.lessonTotal <= this.lessonPageSize * pageno)
				{
					this.endIndex = this.lessonTotal;
				}
				else
				{
					this.endIndex = this.lessonPageSize * pageno;
				}
			}
			for (int i = this.beginIndex; i < this.endIndex; i++)
			{
				// A record whose SpeciesId is "Group" becomes a header row instead of a resource
				// row. The null check keeps records that lack the key on the normal row path.
				if (this.lessonList[i]["SpeciesId"] != null && this.lessonList[i]["SpeciesId"].ToString() == "Group")
				{
					LessonGroup lessonGroup = new LessonGroup();
					lessonGroup.groupName = "资源";
					// The header shows the list count minus one, which is every record except this
					// header when the list holds a single header.
					lessonGroup.Total = (this.lessonList.Count - 1).ToString();
					lessonGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
					lessonGroup.groupBackColor = System.Drawing.Color.Empty;
					lessonGroup.groupSelectedBackColor = System.Drawing.Color.Empty;
					lessonGroup.Size = new System.Drawing.Size(this.panelList.Width, this.lessonRowHeight);
					lessonGroup.Location = new System.Drawing.Point(this.locationX, this.locationY);
					lessonGroup.sizeVisible = true;
					lessonGroup.resClassVisible = true;
					lessonGroup.resClassTitle = "班级";
					this.panelList.Controls.Add(lessonGroup);
					this.locationY += this.lessonRowHeight;
				}
				else
				{
					LessonRow lessonRow = new LessonRow();
					// On primary screens 1024 px wide or less, names longer than 15 characters go
					// through GetSubString with a limit of 15, and an empty name becomes "". Wider
					// screens show the full name.
					if (Screen.PrimaryScreen.Bounds.Width <= 1024)
					{
						if (string.IsNullOrEmpty(this.lessonList[i]["ResName"].ToString()))
						{
							lessonRow.lessonName = "";
						}
						else
						{
							if (this.lessonList[i]["ResName"].ToString().Length > 15)
							{
								lessonRow.lessonName = GetSubString(this.lessonList[i]["ResName"].ToString(), 15);
							}
							else
							{
								lessonRow.lessonName = this.lessonList[i]["ResName"].ToString();
							}
						}
					}
					else
					{
						lessonRow.lessonName = this.lessonList[i]["ResName"].ToString();
					}
					lessonRow.fileSize = this.lessonList[i]["ResSize"].ToString();
					lessonRow.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
					lessonRow.Size = new System.Drawing.Size(this.panelList.Width, this.lessonRowHeight);
					lessonRow.Location = new System.Drawing.Point(this.locationX, this.locationY);
					// DownClick and LabelDoubleClick are both routed to labelDoubleClick, so the
					// two gestures do the same thing.
					lessonRow.LabelClick += new LessonRow.LabelClickEventHandler(this.labelClick);
					lessonRow.ShareClick += new LessonRow.ShareClickEventHandler(this.ShareClick);
					lessonRow.ShareXB_Click += new LessonRow.ShareXB_ClickEventHandler(this.ShareXB_Click);
					lessonRow.DelClick += new LessonRow.DelClickEventHandler(this.labelDelClick);
					lessonRow.DownLoadClick += new LessonRow.DownLoadClickEventHandler(this.labelDownLoadClick);
					lessonRow.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(this.labelDoubleClick);
					lessonRow.DownClick += new LessonRow.DownClickEventHandler(this.labelDoubleClick);
					lessonRow.AddClick += new LessonRow.AddClickEventHandler(this.AddClick);
					// The handlers get the whole JSON record back from the sender's Tag.
					lessonRow.Tag = this.lessonList[i];
					// resClassName receives the record's CreateTime and lessonImageLocation
					// receives its ExtName.
					lessonRow.resClassName = this.lessonList[i]["CreateTime"].ToString();
					lessonRow.lessonImageLocation = this.lessonList[i]["ExtName"].ToString();
					this.panelList.Controls.Add(lessonRow);
					this.locationY += this.lessonRowHeight;
				}
			}
		}

		/// <summary>
		/// Uses the same paging as InitClassRows, applied to Icon_LessonList with Icon_PageSize.
		/// Icon_Total is refreshed from the list count on every call, so the range always matches
		/// the current list. No Location is set on the tiles, so where they appear depends on
		/// panelIconList's own layout.
		/// </summary>
		private void InitClassIcon(int pageno)
		{
            this.panelIconList.Controls.Clear();
			this.Icon_Total = this.Icon_LessonList.Count;
			if (pageno == 1)
			{
				this.Icon_Begin = 0;
			}
			else
			{
				this.Icon_Begin = (pageno - 1) * this.Icon_PageSize;
			}
			if (pageno == 1)
			{
				if (this.Icon_Total <= this.Icon_PageSize)
				{
                    this.Icon_End = this.Icon_LessonList.Count;
				}
				else
				{
					this.Icon_End = this.Icon_PageSize;
				}
			}
			else
			{
				if (this.Icon_Total <= this.Icon_PageSize * pageno)
				{
					this.Icon_End = this.Icon_Total;
				}
				else
				{
					this.Icon_End = this.Icon_PageSize * pageno;
				}
			}
			for (int i = this.Icon_Begin; i < this.Icon_End; i++)
			{
				LargeView largeView = new LargeView();
				largeView.resName = this.Icon_LessonList[i]["ResName"].ToString();
				largeView.Tag = this.Icon_LessonList[i];
				largeView.OpenClick += new LargeView.OpenClickEventHandler(this.OpenClick);
				largeView.PicClick += new LargeView.PicClickEventHandler(this.PicClick);
				largeView.DownClick += new LargeView.DownClickEventHandler(this.DownClick);
				largeView.picUrl = this.Icon_LessonList[i]["IconUrl"].ToString();
				largeView.ShareClassClick += new LargeView.ShareClassClickEventHandler(this.ShareClassClick);
				largeView.AddMyResClick += new LargeView.AddMyResClickEventHandler(this.IconAddMyRes);
				this.panelIconList.Controls.Add(largeView);
			}
		}

		private void btnRecord_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs on the downWorker thread. It streams the response to LocalPath and reports
		/// progress, then hands resInfo back through e.Result with IsDownload and errorMsg set. The
		/// query string is appended with "&amp;", so DownloadUrl is expected to already contain a
		/// "?" part. The user id is added as userAcount.
		/// </summary>
		private void downWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Dictionary<string, object> dictionary = e.Argument as Dictionary<string, object>;
			ResInfo resInfo = dictionary["resInfo"] as ResInfo;
			try
			{
				HttpWebResponse httpWebResponse = null;
				Stream responseStream = null;
				FileStream fileStream = null;
				try
				{
					Uri requestUri = new Uri(dictionary["DownloadUrl"].ToString() + "&op=download&userAcount=" + LoginInfo.UserId);
					LogText.WriteLog(requestUri.ToString());
					HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
					httpWebRequest.AllowWriteStreamBuffering = false;
					httpWebRequest.Method = "GET";
					// 30000 ms is a 30 second limit for GetResponse.
					httpWebRequest.Timeout = 30000;
					httpWebRequest.ContentType = "application/x-www-form-urlencoded";
					httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
					responseStream = httpWebResponse.GetResponseStream();
					// FileMode.Create truncates any existing file at LocalPath, so a repeated
					// download overwrites it.
					fileStream = new FileStream(dictionary["LocalPath"].ToString(), FileMode.Create, FileAccess.Write);
					long contentLength = httpWebResponse.ContentLength;
					LogText.WriteLog(contentLength.ToString());
					int num = 0;
					double num2 = 0.0;
					// The total is kept as a double for the percentage and the size label.
					// Example: 2,048,000 bytes formats as "1.95MB".
					double num3 = (double)contentLength;
					string str = this.FmtFileSize(num3);
					string userState = "已下载:0/" + str;
					this.downWorker.ReportProgress(0, "已下载:0/" + str);
					int percentProgress = 0;
					byte[] buffer = new byte[1024];
					// Read returns up to 1024 bytes and returns 0 at the end of the stream, which
					// ends the loop.
					while ((num = responseStream.Read(buffer, 0, buffer.Length)) > 0)
					{
						// Cancellation is checked once per chunk. On cancel the streams are
						// closed, the partial file is deleted and e.Cancel is set. The method
						// returns without setting e.Result, which is fine because the completion
						// handler checks Cancelled before it reads Result.
						if (this.downWorker.CancellationPending)
						{
							e.Cancel = true;
							responseStream.Close();
							httpWebResponse.Close();
							fileStream.Close();
							try
							{
								FileInfo fileInfo = new FileInfo(dictionary["LocalPath"].ToString());
								if (fileInfo.Exists)
								{
									fileInfo.Delete();
								}
							}
							catch (Exception ex)
							{
								LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
								logText.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
								resInfo.IsDownload = false;
								resInfo.errorMsg = ex.Message;
							}
							return;
						}
						num2 += (double)num;
						fileStream.Write(buffer, 0, num);
						// Example: after 524,288 of 2,048,000 bytes, 524288 / 2048000 × 100 =
						// 25.6, which truncates to 25.
						percentProgress = (int)(num2 / num3 * 100.0);
						userState = this.FmtFileSize(num2) + "/" + str;
						this.downWorker.ReportProgress(percentProgress, userState);
					}
					responseStream.Close();
					httpWebResponse.Close();
					fileStream.Close();
					// IsDownload becomes true only after the whole stream has been copied and
					// closed.
					resInfo.IsDownload = true;
				}
				catch (Exception ex2)
				{
					LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
					logText.LogWriter(ex2.Message + "\r\n" + ex2.StackTrace, true);
					resInfo.IsDownload = false;
					resInfo.errorMsg = ex2.Message;
				}
				finally
				{
					if (fileStream != null) fileStream.Close();
					if (responseStream != null) responseStream.Close();
					if (httpWebResponse != null) httpWebResponse.Close();
				}
				e.Result = resInfo;
			}
			catch (Exception ex3)
			{
				LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
				logText.LogWriter(ex3.Message + "\r\n" + ex3.StackTrace, true);
				resInfo.IsDownload = false;
				resInfo.errorMsg = ex3.Message;
				e.Result = resInfo;
			}
		}

		/// <summary>
		/// Runs on the UI thread for each ReportProgress call. It shows text such as "25%
		/// 500KB/1.95MB".
		/// </summary>
		private void downWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.fpb.progressBarX1.Value = e.ProgressPercentage;
			this.fpb.progressBarX1.Text = e.ProgressPercentage + "%  " + e.UserState;
		}

		/// <summary>
		/// On success it returns focus to this form, disposes fpb and asks whether to open the
		/// file. On failure it deletes the file and shows errorMsg in an FrmOkTip. On cancel it
		/// only disposes fpb. The delete uses resInfo.localPath, so the caller must put the same
		/// path there as in the LocalPath entry.
		/// </summary>
		private void downWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled)
			{
				base.Select();
				this.fpb.Dispose();
				ResInfo resInfo = e.Result as ResInfo;
				if (resInfo.IsDownload)
				{
					if (MessageBox.Show("下载完成,立即打开该文件?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
					BBTPublic.openFile(resInfo.localPath);
				}
				else
				{
					FileInfo fileInfo = new FileInfo(resInfo.localPath);
					if (fileInfo.Exists)
					{
						fileInfo.Delete();
					}
					new FrmOkTip
					{
						label1 = 
						{
							Text = resInfo.errorMsg
						}
					}.Show();
				}
			}
			else
			{
				base.Select();
				this.fpb.Dispose();
			}
		}

		/// <summary>
		/// Divides by 1024 until the value drops below 1024, counting the steps to pick the unit,
		/// then rounds to two decimals. Examples: 1000 gives "1000B", 1536 gives "1.5KB", and 0
		/// gives "0B".
		/// </summary>
		private string FmtFileSize(double size)
		{
			string[] array = new string[]
			{
				"B",
				"KB",
				"MB",
				"GB",
				"TB",
				"PB"
			};
			double num = 1024.0;
			int num2 = 0;
			while (size >= num)
			{
				size /= num;
				num2++;
			}
			return System.Math.Round(size, 2) + array[num2];
		}

		/// <summary>
		/// Simulates an Up key press and focuses tvUnits to move to the previous tree node, then
		/// records a usage count.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SendKeys.Send("{UP}");
			this.tvUnits.Focus();
			FunctionStatistic.AddCount("1", "上一课");
		}

		/// <summary>
		/// The same as the previous handler, using a Down key press to move to the next node.
		/// </summary>
		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SendKeys.Send("{DOWN}");
			this.tvUnits.Focus();
			FunctionStatistic.AddCount("1", "下一课");
		}

		/// <summary>
		/// The usage count is sent through the delegate's BeginInvoke so the UI does not wait for
		/// it. After the modal lesson selector returns OK, the school and user labels are refreshed
		/// and the tree is reloaded.
		/// </summary>
		private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (BBTPublic.SingleLogin)
			{
				new FrmOkTip
				{
					label1 = 
					{
						Text = "您的账号已在其他地方登录，请重新登录!"
					}
				}.Show();
				return;
			}
			new MainForm.AsyncFuncDelegate(FunctionStatistic.AddCount).BeginInvoke("1", "课程切换", null, null);
			FrmLessonSelect frmLessonSelect = new FrmLessonSelect();
			frmLessonSelect.ShowDialog();
			if (frmLessonSelect.DialogResult == DialogResult.OK)
			{
				// When the city and country names match, the country is left out so the name is
				// not repeated. The label is then province + city + customer name.
				if (LoginInfo.userInfo["cityName"].ToString().Equals(LoginInfo.userInfo["countryName"].ToString()))
				{
					this.lblSchool.Text = LoginInfo.userInfo["proviceName"].ToString() + LoginInfo.userInfo["cityName"].ToString() + LoginInfo.userInfo["custName"].ToString();
				}
				else
				{
					this.lblSchool.Text = LoginInfo.userInfo["proviceName"].ToString() + LoginInfo.userInfo["cityName"].ToString() + LoginInfo.userInfo["countryName"].ToString() + LoginInfo.userInfo["custName"].ToString();
				}
				this.labelUserInfo.Text = LoginInfo.userInfo["userName"].ToString();
				this.loadTreeView();
			}
		}

		/// <summary>
		/// Opens the web browser dialog below the 60 px top bar, using the working-area width and
		/// the working-area height minus 57.
		/// </summary>
		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (BBTPublic.SingleLogin)
			{
				new FrmOkTip
				{
					label1 = 
					{
						Text = "您的账号已在其他地方登录，请重新登录!"
					}
				}.Show();
				return;
			}
			new MainForm.AsyncFuncDelegate(FunctionStatistic.AddCount).BeginInvoke("1", "网络实验", null, null);
			FrmWebBrower frmWebBrower = new FrmWebBrower();
			frmWebBrower.Location = new System.Drawing.Point(0, 60);
			frmWebBrower.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height - 57);
			frmWebBrower.ShowDialog();
		}

		/// <summary>
		/// Switches to list view. It updates the two toggle images, sets bbtConfig.viewMode to
		/// "list", clears both panels and reloads a fresh lessonList through loadList with the
		/// current lessonFlag.
		/// </summary>
		private void pictureBox2_Click(object sender, EventArgs e)
		{
			if (BBTPublic.SingleLogin)
			{
				new FrmOkTip
				{
					label1 = 
					{
						Text = "您的账号已在其他地方登录，请重新登录!"
					}
				}.Show();
				return;
			}
			this.panelTop1.Visible = false;
			this.picList.BackgroundImage = global::banbantong.Properties.Resources.选中列表;
			this.picIcon.BackgroundImage = global::banbantong.Properties.Resources.图标大图;
			bbtConfig.viewMode = "list";
			this.panelIconList.Visible = false;
			this.panelList.Visible = true;
			this.panelList.Controls.Clear();
			this.panelIconList.Controls.Clear();
            this.lessonList = new JArray();
			this.loadList(this.lessonFlag);
		}

		/// <summary>
		/// Switches to icon view. For each of the five known lessonFlag values it resets
		/// Icon_LessonList, configures the panelTop1 filter bar and starts backgroundWorker1 with
		/// that flag. "teach" and "my" show the filter bar and place the icon panel at y = 85. The
		/// others hide the bar and use y = 51. Any other flag only swaps the panel visibility.
		/// RunWorkerAsync throws if backgroundWorker1 is still busy.
		/// </summary>
		private void picIcon_Click(object sender, EventArgs e)
		{
			if (BBTPublic.SingleLogin)
			{
				new FrmOkTip
				{
					label1 = 
					{
						Text = "您的账号已在其他地方登录，请重新登录!"
					}
				}.Show();
				return;
			}
			this.picList.BackgroundImage = global::banbantong.Properties.Resources.列表;
			this.picIcon.BackgroundImage = global::banbantong.Properties.Resources.选中大图标;
			bbtConfig.viewMode = "icon";
			this.panelIconList.Visible = true;
			this.panelList.Visible = false;
			if (this.lessonFlag.Equals("teach"))
			{
				// The "teach" branch does not set uploadVisible, so it keeps whatever value the
				// last branch left.
				this.Icon_LessonList = new JArray();
				this.panelIconList.Controls.Clear();
				this.panelTop1.Visible = true;
				this.panelIconList.Location = new System.Drawing.Point(14, 85);
				this.panelTop1.resType = "jc";
				this.panelTop1.resClass = "all";
				this.panelTop1.CreateItems();
				this.backgroundWorker1.RunWorkerAsync("teach");
			}
			if (this.lessonFlag.Equals("my"))
			{
				this.Icon_LessonList = new JArray();
				this.panelIconList.Controls.Clear();
				this.panelTop1.Visible = true;
				this.panelTop1.resType = "my";
				this.panelTop1.uploadVisible = true;
				this.panelTop1.resClass = "all";
				this.panelTop1.CreateItems();
				this.panelIconList.Location = new System.Drawing.Point(14, 85);
				this.backgroundWorker1.RunWorkerAsync("my");
			}
			if (this.lessonFlag.Equals("quyu"))
			{
				this.Icon_LessonList = new JArray();
				this.panelIconList.Controls.Clear();
				this.panelTop1.Visible = false;
				this.panelTop1.resType = "quyu";
				this.panelTop1.uploadVisible = false;
				this.panelTop1.resClass = "all";
				this.panelTop1.CreateItems();
				this.panelIconList.Location = new System.Drawing.Point(14, 51);
				this.backgroundWorker1.RunWorkerAsync("quyu");
			}
			if (this.lessonFlag.Equals("xiaoben"))
			{
				this.Icon_LessonList = new JArray();
				this.panelIconList.Controls.Clear();
				this.panelTop1.Visible = false;
				this.panelTop1.resType = "xiaoben";
				this.panelTop1.uploadVisible = false;
				this.panelTop1.resClass = "all";
				this.panelTop1.CreateItems();
				this.panelIconList.Location = new System.Drawing.Point(14, 51);
				this.backgroundWorker1.RunWorkerAsync("xiaoben");
			}
			if (this.lessonFlag.Equals("class"))
			{
				this.Icon_LessonList = new JArray();
				this.panelIconList.Controls.Clear();
				this.panelTop1.Visible = false;
				this.panelTop1.resType = "class";
				this.panelTop1.uploadVisible = false;
				this.panelTop1.resClass = "all";
				this.panelTop1.CreateItems();
				this.panelIconList.Location = new System.Drawing.Point(14, 51);
				this.backgroundWorker1.RunWorkerAsync("class");
			}
		}

		/// <summary>
		/// Does the same download loop as downWorker_DoWork, but uses DownloadUrl exactly as given,
		/// logs neither the URL nor the length, and reports through this.worker.
		/// </summary>
		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Dictionary<string, object> dictionary = e.Argument as Dictionary<string, object>;
			ResInfo resInfo = dictionary["resInfo"] as ResInfo;
			try
			{
				HttpWebResponse httpWebResponse = null;
				Stream responseStream = null;
				FileStream fileStream = null;
				try
				{
					Uri requestUri = new Uri(dictionary["DownloadUrl"].ToString());
					HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
					httpWebRequest.Method = "GET";
					httpWebRequest.Timeout = 30000;
					httpWebRequest.ContentType = "application/x-www-form-urlencoded";
					httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
					responseStream = httpWebResponse.GetResponseStream();
					fileStream = new FileStream(dictionary["LocalPath"].ToString(), FileMode.Create, FileAccess.Write);
					long contentLength = httpWebResponse.ContentLength;
					int num = 0;
					double num2 = 0.0;
					double num3 = (double)contentLength;
					string str = this.FmtFileSize(num3);
					string userState = "已下载:0/" + str;
					this.worker.ReportProgress(0, "已下载:0/" + str);
					int percentProgress = 0;
					byte[] buffer = new byte[1024];
					while ((num = responseStream.Read(buffer, 0, buffer.Length)) > 0)
					{
						if (this.worker.CancellationPending)
						{
							e.Cancel = true;
							responseStream.Close();
							httpWebResponse.Close();
							fileStream.Close();
							try
							{
								FileInfo fileInfo = new FileInfo(dictionary["LocalPath"].ToString());
								if (fileInfo.Exists)
								{
									fileInfo.Delete();
								}
							}
							catch (Exception ex)
							{
								LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
								logText.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
								resInfo.IsDownload = false;
								resInfo.errorMsg = ex.Message;
							}
							return;
						}
						num2 += (double)num;
						fileStream.Write(buffer, 0, num);
						percentProgress = (int)(num2 / num3 * 100.0);
						userState = this.FmtFileSize(num2) + "/" + str;
						this.worker.ReportProgress(percentProgress, userState);
					}
					responseStream.Close();
					httpWebResponse.Close();
					fileStream.Close();
					resInfo.IsDownload = true;
				}
				catch (Exception ex2)
				{
					LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
					logText.LogWriter(ex2.Message + "\r\n" + ex2.StackTrace, true);
					resInfo.IsDownload = false;
					resInfo.errorMsg = ex2.Message;
				}
				finally
				{
					if (fileStream != null) fileStream.Close();
					if (responseStream != null) responseStream.Close();
					if (httpWebResponse != null) httpWebResponse.Close();
				}
				e.Result = resInfo;
			}
			catch (Exception ex3)
			{
				LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
				logText.LogWriter(ex3.Message + "\r\n" + ex3.StackTrace, true);
				resInfo.IsDownload = false;
				resInfo.errorMsg = ex3.Message;
				e.Result = resInfo;
			}
		}

		/// <summary>
		/// Sleeps 500 ms on the UI thread before it disposes fpb. On failure it only shows errorMsg
		/// in a MessageBox; unlike downWorker's handler it neither deletes the file nor offers to
		/// open it.
		/// </summary>
		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled)
			{
				Thread.Sleep(500);
				this.fpb.Dispose();
				ResInfo resInfo = e.Result as ResInfo;
				if (!resInfo.IsDownload)
				{
					MessageBox.Show(resInfo.errorMsg);
				}
			}
			else
			{
				this.fpb.Dispose();
			}
		}

		/// <summary>
		/// Opens the search view with the same placement as the web browser dialog.
		/// </summary>
		private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (BBTPublic.SingleLogin)
			{
				new FrmOkTip
				{
					label1 = 
					{
						Text = "您的账号已在其他地方登录，请重新登录!"
					}
				}.Show();
				return;
			}
			new MainForm.AsyncFuncDelegate(FunctionStatistic.AddCount).BeginInvoke("1", "网络搜索", null, null);
			NewView newView = new NewView();
			newView.Location = new System.Drawing.Point(0, 60);
			newView.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height - 57);
			newView.ShowDialog();
		}

		/// <summary>
		/// Minimizes the window and keeps a taskbar button so the user can bring it back while
		/// recording runs.
		/// </summary>
		private void openStop()
		{
			base.ShowInTaskbar = true;
			base.WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// The link text is the recording state: "录  制" means idle and "停止录制" means recording.
		/// Starting asks for confirmation, naming the current course, and then creates a
		/// BBTRecord_2 with a new GUID as its fileKey. It starts recording and then minimizes the
		/// form.
		/// </summary>
		private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (BBTPublic.SingleLogin)
			{
				new FrmOkTip
				{
					label1 = 
					{
						Text = "您的账号已在其他地方登录，请重新登录!"
					}
				}.Show();
				return;
			}
			new MainForm.AsyncFuncDelegate(FunctionStatistic.AddCount).BeginInvoke("1", "录  制", null, null);
			LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
			if (this.linkScreenRecord.Text == "录  制")
			{
				if (MessageBox.Show("录制内容将保存在《" + LoginInfo.CourseInfo["articleName"] + "》课程下，开始录制后程序将自动最小化，是否继续录制？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				this.linkScreenRecord.Text = "停止录制";
				this.linkScreenRecord.LinkColor = System.Drawing.Color.FromArgb(255, 255, 128);
				try
				{
					this.bbtRecord = new BBTRecord_2();
					this.bbtRecord.fileKey = Guid.NewGuid().ToString();
					this.bbtRecord.RecordStart();
					this.openStop();
					return;
				}
				catch (Exception ex)
				{
					logText.ErrWriter(ex);
					return;
				}
			}
			// Stopping restores the link and runs recordStop on a separate thread, so stopping and
			// preparing the upload info happen off the UI thread.
			this.linkScreenRecord.Text = "录  制";
			this.linkScreenRecord.LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
			try
			{
				Thread thread = new Thread(new ThreadStart(this.recordStop));
				thread.Start();
				new FrmOkTip
				{
					label1 = 
					{
						Text = "屏幕录制结束！"
					}
				}.Show();
				Thread.Sleep(500);
			}
			catch (Exception ex2)
			{
				logText.ErrWriter(ex2);
			}
		}

		/// <summary>
		/// Each step swallows its own exception so that InitScreenUploadInfo still runs, with the
		/// same fileKey, even if RecordStop fails.
		/// </summary>
		public void recordStop()
		{
			try
			{
				this.bbtRecord.RecordStop();
			}
			catch (Exception)
			{
			}
			try
			{
				LiveScreen.InitScreenUploadInfo(this.bbtRecord.fileKey);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Opens the camera view, which is 10 px shorter than the browser dialogs.
		/// </summary>
		private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (BBTPublic.SingleLogin)
			{
				new FrmOkTip
				{
					label1 = 
					{
						Text = "您的账号已在其他地方登录，请重新登录!"
					}
				}.Show();
				return;
			}
			new MainForm.AsyncFuncDelegate(FunctionStatistic.AddCount).BeginInvoke("1", "实物展台", null, null);
			FrmCameraView frmCameraView = new FrmCameraView();
			frmCameraView.Location = new System.Drawing.Point(0, 60);
			frmCameraView.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height - 67);
			frmCameraView.ShowDialog();
		}

		/// <summary>
		/// Toggles expandableSplitter3 and moves the toggle picture to x = 0 when collapsed and x =
		/// 303 when expanded. The image is swapped to match.
		/// </summary>
		private void pictureBox2_Click_1(object sender, EventArgs e)
		{
			if (this.expandableSplitter3.Expanded)
			{
				this.expandableSplitter3.Expanded = false;
				this.pictureBox2.BackgroundImage = global::banbantong.Properties.Resources.放出;
				this.pictureBox2.Left = 0;
				return;
			}
			this.expandableSplitter3.Expanded = true;
			this.pictureBox2.BackgroundImage = global::banbantong.Properties.Resources.收回;
			this.pictureBox2.Left = 303;
		}

		/// <summary>
		/// Cleanup happens in this order before Application.Exit: line video is ended through
		/// formLineSee's button handler, called with null arguments, then the COM port is closed
		/// and the microphone stopped, then ExitApp runs.
		/// </summary>
		private void picQuit_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确定要退出软件吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
			{
				return;
			}
			if (this.IsLineVideo)
			{
				this.formLineSee.buttonX2_Click(null, null);
			}
			Teach.closeCOM();
			WaveHelper.StopMic();
			this.ExitApp();
			Application.Exit();
		}

		private void picMin_Click(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// Posts logout and the two teaching-time records, then clears local caches. Each cleanup
		/// step swallows its own errors, so one failure does not stop the later steps.
		/// </summary>
		private void ExitApp()
		{
            ServerHelper serverHelper = new ServerHelper();
            serverHelper.LogOut(ServerConfig.LOG_OUT_URL);
            this.saveTeachLonger_Old();
            this.saveTeachLongerForBBT();
			try
			{
				string sqlString = "delete from USER_RES_TABLE";
				SQLiteHelper.ExecuteNonQuery(sqlString, null);
			}
			catch
			{
			}
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"].ToString() + "\\"));
				FileInfo[] array = directoryInfo.GetFiles("*.*", SearchOption.AllDirectories);
				FileInfo[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					FileInfo fileInfo = array2[i];
					try
					{
						// Every file except .db files is deleted. The extension match ignores case
						// because of ToLower.
						if (!fileInfo.Extension.ToLower().Equals(".db"))
						{
							File.Delete(fileInfo.FullName);
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception)
			{
			}
			try
			{
				DirectoryInfo directoryInfo2 = new DirectoryInfo(Path.GetDirectoryName(Application.StartupPath + "\\live_screen\\"));
				FileInfo[] array3 = directoryInfo2.GetFiles("*.*", SearchOption.AllDirectories);
				FileInfo[] array4 = array3;
				for (int i = 0; i < array4.Length; i++)
				{
					FileInfo fileInfo2 = array4[i];
					try
					{
						// Only .avi files under live_screen are deleted, and other files there are
						// kept.
						if (fileInfo2.Extension.ToLower().Equals(".avi"))
						{
							File.Delete(fileInfo2.FullName);
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception)
			{
			}
		}
        /// <summary>
        /// Builds an envelope with a 32-hex-digit StreamingNo (a GUID without dashes), a timestamp,
        /// AppId and Source. Equipment, customer, user, startTime and the current end time go
        /// inside a nested "Params" object, which is posted to the base URL plus the teach-duration
        /// path. The response is not read.
        /// </summary>
        private void saveTeachLonger_Old()
        {
            ServerHelper serverHelper = new ServerHelper();
            Json json = new Json();
            ((Hashtable)json).Add("StreamingNo", Guid.NewGuid().ToString().Replace("-",""));
            ((Hashtable)json).Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Json json2 = new Json();
            ((Hashtable)json2).Add("equipmentCode", LoginInfo.equipmentCode);
            ((Hashtable)json2).Add("custId", LoginInfo.userInfo["custId"].ToString());
            ((Hashtable)json2).Add("userAccount", LoginInfo.UserId);
            ((Hashtable)json2).Add("startTime", LoginInfo.startTime);
            ((Hashtable)json2).Add("endTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            json.Add("Params", json2);
            ((Hashtable)json).Add("AppId", BBTPublic.APPID_2);
            ((Hashtable)json).Add("Source", BBTPublic.APPID_Type);
            string text = serverHelper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_SAVE_TEACH_LONGER, json);
        }
        /// <summary>
        /// Sends the same session data in one flat object, with the region codes added. The region
        /// code is read from userInfo's "proviceCode" and sent as "provinceCode".
        /// </summary>
        private void saveTeachLongerForBBT()
        {
            ServerHelper serverHelper = new ServerHelper();
            Json json = new Json();
            ((Hashtable)json).Add("StreamingNo", Guid.NewGuid().ToString().Replace("-", ""));
            ((Hashtable)json).Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            ((Hashtable)json).Add("equipmentCode", LoginInfo.equipmentCode);
            ((Hashtable)json).Add("custId", LoginInfo.userInfo["custId"].ToString());
            ((Hashtable)json).Add("userAccount", LoginInfo.UserId);
            ((Hashtable)json).Add("startTime", LoginInfo.startTime);
            ((Hashtable)json).Add("endTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            ((Hashtable)json).Add("provinceCode", LoginInfo.userInfo["proviceCode"].ToString());
            ((Hashtable)json).Add("cityCode", LoginInfo.userInfo["cityCode"].ToString());
            ((Hashtable)json).Add("countryCode", LoginInfo.userInfo["countryCode"].ToString());
            string text = serverHelper.PostData(ServerConfig.SERVER_BBR_TEACH_LONGER_URL, json);
        }

        /// <summary>
        /// Opens the settings dialog modally.
        /// </summary>
        private void menuSetting_Click(object sender, EventArgs e)
		{
			FrmSetting frmSetting = new FrmSetting();
			frmSetting.ShowDialog();
		}
	}
}
