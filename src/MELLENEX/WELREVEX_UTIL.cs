/*
 * Provides helpers that create auto-flushing StreamWriter outputs, either from a given path or
 * from a save dialog, that pick an existing file through an open dialog, and that block for a
 * delay. Each dialog method builds a fresh dialog and disposes it in a finally block, so no dialog
 * outlives a call. Callers own the returned writer and can release it through CloseOutputFile.
 */
using MELLENEX;
using System;
using System.Windows.Forms;

namespace MELLENEX
{
    public class WELREVEX_UTIL
    {
        public WELREVEX_UTIL()
        {
        }

        /// <summary>
        /// Returns null instead of throwing when the writer cannot be created, for example for a
        /// bad path or a locked file, so callers must test the result.
        /// </summary>
        public System.IO.StreamWriter OpenOutputFileName(string lFileName)
        {
            try
            {
                System.IO.StreamWriter w = new System.IO.StreamWriter(lFileName);
                if (w != null)
                {
                    // AutoFlush pushes each Write to the file at once, so written data reaches the
                    // file even if the writer is never closed.
                    w.AutoFlush = true;
                }
                return w;
            }
            catch
            {
                return null;
            }
        }

        public System.IO.StreamWriter OpenOutputFile()
        {
            return OpenOutputFile("File to save data in");
        }

        public System.IO.StreamWriter OpenOutputFile(string Title)
        {
            SaveFileDialog dlgSave = new SaveFileDialog();
            try
            {
                dlgSave.CheckFileExists = false;
                dlgSave.CheckPathExists = true;
                dlgSave.AutoUpgradeEnabled = true;
                dlgSave.DereferenceLinks = true;
                dlgSave.Title = Title;

                // A cancelled dialog or an empty file name falls through to return null; only
                // exceptions from creating the writer reach the caller.
                if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (dlgSave.FileName != "")
                    {
                        System.IO.StreamWriter ret = new System.IO.StreamWriter(dlgSave.FileName);
                        if (ret != null)
                        {
                            ret.AutoFlush = true;
                        }

                        return ret;
                    }
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                dlgSave.Dispose();
            }
        }

        /// <summary>
        /// thefile must not be null, so a null returned by the Open methods has to be checked
        /// before calling this.
        /// </summary>
        public void CloseOutputFile(System.IO.StreamWriter thefile)
        {
            thefile.Close();
            thefile.Dispose();
        }

       
        /// <summary>
        ///  Wait in millisec
        /// </summary>
        public void Wait(int ms)
        {

            // Spins on the clock until the deadline and keeps the calling thread busy; on the UI
            // thread the form neither repaints nor handles input meanwhile, and a zero or negative
            // ms returns after one check.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
            } while (end > DateTime.Now);
        }

                #region  Open File Dialog
        /// <summary>
        /// Opens a dialog and returns a filename
        /// </summary>
        public string OpenFileDialog()
        {
            return OpenFileDialog("All Files|*.*");
        }

        /// <summary>
        /// Opens a dialog and returns a filename
        /// </summary>
        public string OpenFileDialog(string ffilter)
        {
            return OpenFileDialog("Select File to Open", ffilter);
        }

        /// <summary>
        /// Opens a dialog and returns a filename
        /// </summary>
        public string OpenFileDialog(string Title, string ffilter)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            try
            {
                dlgOpen.CheckFileExists = true;
                dlgOpen.CheckPathExists = true;
                dlgOpen.AutoUpgradeEnabled = true;
                dlgOpen.DereferenceLinks = true;
                dlgOpen.Multiselect = false;
                dlgOpen.InitialDirectory = "./";

                dlgOpen.Filter = ffilter;
                dlgOpen.Title = Title;

                // Unlike the save dialog, cancelling here throws an Exception instead of returning
                // null, so callers need a try/catch.
                if (dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    return dlgOpen.FileName;
                }
                else
                {
                    throw new Exception("Dialog Result != OK");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                dlgOpen.Dispose();
            }
        }
        #endregion OpenFileDialog
    }
}
