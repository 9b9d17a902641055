/*
 * Handles the download list's context-menu commands, picked by the clicked MenuItem's Tag string:
 * closing and removing finished rows, clearing the whole list, queueing or unqueueing rows,
 * requeueing failed rows, and saving or loading the list through file dialogs. Each row's status
 * is read from subitem column 3 and compared with texts returned by s(...), and every command ends
 * with reSortList. A timer tick creates and then deletes each file in setKeepAliveFiles, and a
 * menu handler opens FormRecordNow modally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Debug = System.Diagnostics.Debug;
using TextBox = System.Windows.Forms.TextBox;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Security.Policy;
using System.Drawing.Imaging;
using FlickFetch.Properties;

namespace FlickFetch
{
    public partial class FormMain : Form, IMessageFilter
    {
        #region Events

        private void menuListActions_Click(object sender, EventArgs e)
        {
            // A Tag that matches no branch below does nothing except the final reSortList.
            String id = ((System.Windows.Forms.MenuItem)sender).Tag.ToString();

            if (id == "ClearCompleted")
            {
                foreach (System.Windows.Forms.ListViewItem item in lstList.Items)
                {
                    // Only rows whose status equals the "Ready" text are sent "close" and removed;
                    // rows with any other status stay.
                    if (item.SubItems[3].Text == s("Ready", "Valmis"))
                    {
                        try
                        {
                            sendMsg("close", item.Tag.ToString());
                        }
                        catch (Exception ex)
                        {
                            Log.AddError(ex.Message, ex.StackTrace);
                        }
                        // A failed sendMsg is only logged, so the row is removed either way.
                        deleteFromList(item.Index);
                    }
                }
            }
            else if (id == "ClearAll")
            {
                if (MessageBox.Show(s("Are you sure you want to clear the list? All downloads will be terminated.", "Haluatko varmasti tyhjentää listan? Kaikki lataukset lopetetaan."), s("Clear list", "Tyhjennä lista"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The timer is stopped and cancelled set before the abort, and both are
                    // restored only after the list is emptied, so downloadNext is not run by the
                    // timer while rows are being torn down.
                    timerDownloadNext.Stop();
                    cancelled = true;
                    try
                    {
                        download.Abort();
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                    foreach (System.Windows.Forms.ListViewItem item in lstList.Items)
                    {
                        // Rows that are queued or have an empty status get no "closeforce"
                        // message; they are simply dropped by the Clear below.
                        if (item.SubItems[3].Text != s("Queued", "Jonossa") && item.SubItems[3].Text != "")
                        {
                            try
                            {
                                sendMsg("closeforce", item.Tag.ToString());
                            }
                            catch (Exception ex)
                            {
                                Log.AddError(ex.Message, ex.StackTrace);
                            }
                        }
                    }

                    // Pending UI messages are pumped and the thread waits one second before the
                    // rows are removed.
                    Application.DoEvents();
                    Thread.Sleep(1000);

                    lstList.Items.Clear();

                    cancelled = false;
                    updateTopic();
                    timerDownloadNext.Start();
                }
            }
            else if (id == "AddAll")
            {
                foreach (System.Windows.Forms.ListViewItem item in lstList.Items)
                {
                    // Progress bars are removed for every row, not just changed ones, and
                    // recreateProgressBars rebuilds them once after the loop.
                    removeProgress(item.Index);
                    // An empty status marks a row as not queued; only those rows become queued,
                    // and rows that are running, ready or failed keep their status.
                    if (item.SubItems[3].Text == "")
                        item.SubItems[3].Text = s("Queued", "Jonossa");
                }

                recreateProgressBars();

                // Starting the queue here depends on checkRunQueue, while AddFailed below depends
                // on downloaderActive instead.
                if (checkRunQueue.Checked)
                    downloadNext();
            }
            else if (id == "RemoveAll")
            {
                foreach (System.Windows.Forms.ListViewItem item in lstList.Items)
                {
                    removeProgress(item.Index);
                    // Only queued rows go back to an empty status; any other status is left as it
                    // is.
                    if (item.SubItems[3].Text == s("Queued", "Jonossa"))
                        item.SubItems[3].Text = "";
                }
                recreateProgressBars();
            }
            else if (id == "AddFailed")
            {
                foreach (System.Windows.Forms.ListViewItem item in lstList.Items)
                {
                    // A failed row gets the queued status again, and columns 4 and 5 are cleared.
                    if (item.SubItems[3].Text == s("Failed", "Epäonnistunut"))
                    {
                        removeProgress(item.Index);
                        item.SubItems[3].Text = s("Queued", "Jonossa");
                        item.SubItems[4].Text = "";
                        item.SubItems[5].Text = "";
                    }
                }
                recreateProgressBars();
                if (!downloaderActive)
                    downloadNext();
            }
            else if (id == "Save")
            {
                SaveFileDialog DownloadSave = new SaveFileDialog();
                DownloadSave.Filter = s("Queue files (*.lst)|*.lst|All files (*.*)|*.*", "Jonotiedostot (*.lst)|*.lst|Kaikki tiedostot (*.*)|*.*");
                DownloadSave.FilterIndex = 1;
                DownloadSave.RestoreDirectory = true;
                if (DownloadSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // An existing file is deleted first; if that throws, the error is logged
                        // and shown, but listSave is still called with the same path.
                        if (File.Exists(DownloadSave.FileName))
                            File.Delete(DownloadSave.FileName);
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                        MessageBox.Show(s("Saving failed.", "Tallennus ei onnistunut."));
                    }
                    listSave(DownloadSave.FileName);
                }
            }
            else if (id == "Load")
            {
                OpenFileDialog DownloadOpen = new OpenFileDialog();
                DownloadOpen.Filter = s("Queue files (*.lst)|*.lst|All files (*.*)|*.*", "Jonotiedostot (*.lst)|*.lst|Kaikki tiedostot (*.*)|*.*");
                DownloadOpen.FilterIndex = 1;
                DownloadOpen.RestoreDirectory = true;
                DownloadOpen.Multiselect = false;
                // listLoad runs only when the dialog returns OK and the chosen file exists.
                if (DownloadOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    if (File.Exists(DownloadOpen.FileName))
                        listLoad(DownloadOpen.FileName);

            }

            // This also runs when the clear prompt is answered No or a dialog is cancelled.
            reSortList();
        }

        private void TimerKeepAliveFile_Tick(object sender, EventArgs e)
        {
            // For each path the directory is created if missing, then an empty file is created,
            // closed by the using block and deleted. An exception for one path is logged without a
            // stack trace, and the loop goes on to the next path.
            foreach (var keepAliveFile in setKeepAliveFiles)
            {
                try
                {
                    string dir = Path.GetDirectoryName(keepAliveFile);
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    using (var logFile = File.Create(keepAliveFile)) { };
                    File.Delete(keepAliveFile);
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, null);
                }
            }
        }
        #endregion
        private void MenuRecordNow_Click(object sender, EventArgs e)
        {
            // The dialog gets this form's SetLang, and ShowDialog blocks until it closes; its
            // Result is read and discarded.
            FormRecordNow formRecordNow = new FormRecordNow() { SetLang = this.SetLang };
            formRecordNow.ShowDialog();
            _ = formRecordNow.Result;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
