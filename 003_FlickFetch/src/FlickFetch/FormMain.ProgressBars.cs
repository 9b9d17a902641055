/*
 * Keeps the progress bars embedded in column 3 of the download list in line with each row's status
 * text, and redirects certain window messages to the control under the pointer.
 * recreateProgressBars rebuilds the bars from that text, and removeProgressBars only strips them;
 * both do nothing while setUseProgressBar is off. setListSkip drops the row whose column 1 holds a
 * given address, then re-sorts and starts the next download. PreFilterMessage runs as a message
 * filter and re-sends matching messages to another control of this application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Cache;
using System.Net.Http;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FlickFetch {
    public partial class FormMain : Form, IMessageFilter {
        
        /******************************************************************************/
        
        private void setListSkip(string address) {
            // Only the first matching row is removed; with no match the list is still re-sorted
            // and the next download still starts.
            for (int a=0; a<lstList.Items.Count; a++) {
                if (lstList.Items[a].SubItems[1].Text == address) {
                    lstList.Items[a].Remove();
                    break;
                }
            }
            
            reSortList();
            downloadNext();
        }

        /// <summary>
        /// Each row has two separate try blocks, so a failed removal is logged and the bar is still
        /// rebuilt, and one bad row does not stop the loop.
        /// </summary>
        private void recreateProgressBars() {
            if (setUseProgressBar) {
                foreach (ListViewItem ctrl in lstList.Items) {
                    try {
                        NewProgressBar progressBar = (NewProgressBar)lstList.GetEmbeddedControl(3, ctrl.Index);
                        
                        if (progressBar != null) {
                            lstList.RemoveEmbeddedControl(progressBar);
                        }
                    }
                    catch (Exception ex) {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                    
                    try {
                        string text = ctrl.SubItems[3].Text;
                        int progressValue = -1;
                        Color progressColor = Color.Green;
                        
                        // A percentage such as "42.7%" gives (int)42.7 = 42; the finished, failed
                        // and preparing texts give a full bar, and any other text leaves the row
                        // without a bar.
                        if (text.Contains("%")) {
                            progressValue = (int)double.Parse(text.Replace("%", ""));
                        }
                        else if (text == s("Ready", "Valmis")) {
                            progressValue = 100;
                        }
                        else if (text == s("Failed", "Epäonnistunut")) {
                            progressValue = 100;
                            // A failed row shows a full bar, but in red instead of green.
                            progressColor = Color.Red;
                        }
                        else if (text == s("Preparing...", "Valmistellaan...")) {
                            progressValue = 100;
                        }
                        
                        if (progressValue > -1) {
                            NewProgressBar progressBar = new NewProgressBar();
                            progressBar.ForeColor = progressColor;
                            progressBar.Value = progressValue;
                            progressBar.ProgressText = text;
                            lstList.AddEmbeddedControl(progressBar, 3, ctrl.Index);
                        }
                    }
                    catch (Exception ex) {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                }
            }
        }
        
        /// <summary>
        /// Removes the bars without adding new ones, so the status text in column 3 is left to show
        /// on its own.
        /// </summary>
        private void removeProgressBars() {
            if (setUseProgressBar) {
                foreach (ListViewItem ctrl in lstList.Items) {
                    try {
                        NewProgressBar progressBar = (NewProgressBar)lstList.GetEmbeddedControl(3, ctrl.Index);
                        
                        if (progressBar != null) {
                            lstList.RemoveEmbeddedControl(progressBar);
                        }
                    }
                    catch (Exception ex) {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                }
            }
        }
        
        /******************************************************************************/

        public bool PreFilterMessage(ref Message m) {
            if (m.Msg == 0x20a) {
                // The low 16 bits become x and the high bits y, so an LParam of 0x00640032 gives
                // point (50, 100); the cast to short makes 0xFFFF read as -1.
                IntPtr hControl = WindowFromPoint(new Point((short)(unchecked((int)m.LParam.ToInt64()) & 0xffff), unchecked((int)m.LParam.ToInt64()) >> 16));
                
                // The target must be a different window from the one the message is for, which
                // stops it being resent to itself, and it must belong to this application.
                if ((hControl != IntPtr.Zero) && (hControl != m.HWnd) && (FromHandle(hControl) != null)) {
                    SendMessage(hControl, m.Msg, m.WParam, m.LParam);
                    // Returning true consumes the original message, so it is not dispatched as
                    // well.
                    return true;
                }
            }
            
            return false;
        }
    }
}
