/*
 * Lists the job files in a per-user jobs folder as tree nodes and, when one is clicked, loads that
 * job and hands it to each JobSelected subscriber on a thread-pool thread. The tree is rebuilt
 * each time focus enters the control. A click turns the node text back into a file path, reloads
 * the job, and starts one asynchronous call per subscriber, whose completion JobSelectedCallback
 * collects and logs if it failed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;

using Garvito.FTP.Client.Properties;


namespace Garvito.FTP.Jobs
{
    public partial class QuickJobs : UserControl
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        int _ids = 0;

        /// <summary>
        /// Backing delegate for JobSelected; OnJobSelected reads it to find the subscribers.
        /// </summary>
        private JobSelectedHandler h;
        private event JobSelectedHandler _jobSelected
        { 
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                h += value;
            } 

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            { 
                h -= value; 
            } 
        }

        private Settings _appSettings = new Settings(); 




        #region Constructors

        public QuickJobs()
        {
            InitializeComponent();
            this.InitializeUI();
        }
 
        #endregion          


        #region Events

        public event JobSelectedHandler JobSelected
        {
            add
            {
                h += value;
            }
            remove
            {
                h -= value;
            }
        }

        #endregion 
        #region UI Stuff
        private void InitializeUI()
        {

        }      

        private void RefreshTree()
        {
            this._treeJobs.Nodes.Clear();

          
            // The folder is the Personal folder's parent plus ".ftpclient" plus JobDirectory: with
            // Personal at C:\Users\x\Documents and the default JobDirectory this is
            // C:\Users\x\.ftpclient\jobs\. A missing folder leaves the tree empty.
            if(Directory.Exists(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + "\\.ftpclient"
                                + _appSettings.JobDirectory))
            {
                string[] fileList = Directory.GetFiles(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + "\\.ftpclient" 
                                                     + _appSettings.JobDirectory, "*.xml"); 
                foreach(string f in fileList)
                {
                    // Files for which Job.Load returns null get no node; each listed file is
                    // loaded here and again when clicked.
                    if (Job.Load(f) != null) 
                    {
                        // Node text is the file name up to its last dot, so "Nightly.backup.xml"
                        // shows as "Nightly.backup".
                        Infragistics.Win.UltraWinTree.UltraTreeNode node = this._treeJobs.Nodes.Add(GetNextId(), Path.GetFileName(f).Substring(0, Path.GetFileName(f).LastIndexOf(".")));
                        node.Override.NodeAppearance.Image = Garvito.FTP.Client.Properties.Resources.briefcase_clock_16;

                    }
                }

            }


        }

        /// <summary>
        /// _ids is never reset, so keys keep rising across refreshes and stay unique after
        /// Nodes.Clear.
        /// </summary>
        private string GetNextId()
        {
            Interlocked.Increment(ref _ids);

                return _ids.ToString(); 
        }

        #endregion 


        #region Event handlers

        private void QuickJobs_Enter(object sender, System.EventArgs e)
        {
            this.RefreshTree(); 
        }

        private void _treeJobs_Click(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode node = null;

            if (this._treeJobs.SelectedNodes.Count > 0) node = this._treeJobs.SelectedNodes[0]; 
            if (node == null) return;
            // Passes the text without its extension; OnJobSelected appends ".xml" to rebuild the
            // path.
            this.OnJobSelected(node.Text); 

        }
 
        #endregion 

        private void OnJobSelected(string jobName)
        {
            Job job = Job.Load(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) 
                               + "\\.ftpclient" + _appSettings.JobDirectory + jobName + ".xml");
            if (h != null && job != null)
            {
                // Each subscriber is started separately because BeginInvoke accepts only a
                // single-target delegate; handlers then run off the UI thread and must marshal any
                // control access.
                foreach (Delegate del in h.GetInvocationList())
                {
                    JobSelectedHandler handler = (JobSelectedHandler)del;
                    handler.BeginInvoke(this, new JobSelectedEventArgs(job),
                        new AsyncCallback(JobSelectedCallback), handler);
                }
            }
        }
            

        private void JobSelectedCallback(IAsyncResult ar)
        {
            // retrieve the delegate
            JobSelectedHandler trackerDelegate = ar.AsyncState as JobSelectedHandler;
            if (trackerDelegate != null)
            {
                try
                {
                    // EndInvoke rethrows any exception the handler threw, which is only logged
                    // here.
                    trackerDelegate.EndInvoke(ar);
                }
                catch (Exception ex)
                {
                    if (_log.IsErrorEnabled) _log.Error(ex.Message, ex);
                }
            }



        }


    }

    public delegate void JobSelectedHandler(object sender, JobSelectedEventArgs args);

}
