#region Using directives

using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

#endregion

namespace LanteRa.DORLEBEXConfiguration
{
    /// <summary>
    /// Implementation of the new cameras scan dialog. The search for new cameras is done in background, thats why the progress dialog has to inform the user about that.
    /// </summary>
    internal partial class DorleBexScanNewCameraDialog : Form
    {
        // Scan for new cameras worker part (background)
        private System.ComponentModel.BackgroundWorker m_CameraSearchWorker;
        private BaumerCameraAccess m_Driver;
        private Int32 m_CurrentlyConnectedCameras;
        private Int32 m_TimeOutDuration;
        private String m_ApplicationDirectory;
        private NewSearchResult m_InternalResult;

        /// <summary>
        /// Implementation of the form "show" event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DorleBexScanNewCameraDialog_Shown(object sender, EventArgs e)
        {
            // Lets the dialog paint before the search starts.
            Application.DoEvents();
            // Do the Monitoring with in a background worker class
            m_CameraSearchWorker.RunWorkerAsync(new object[] { m_Driver, m_CurrentlyConnectedCameras, m_TimeOutDuration });
        }
                        
        /// <summary>
        /// Implementation of the background worker event "DoWork":
        /// Search for a new (= not open) camera.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CameraSearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The order of these arguments must match the array built in the Shown handler.
            Object[] args = (Object[])e.Argument;
            BaumerCameraAccess driver = (BaumerCameraAccess)args[0];
            Int32 currentlyConnectedCameras = (Int32)args[1];
            Int32 timeoutDuration = (Int32)args[2];

            CameraDescriptionCollection cameraDescriptions;
            TimeSpan t;

            DateTime startTime = System.DateTime.Now;
            Int32 newFoundCameras = 0;
            e.Result = NewSearchResult.OK;
            e.Cancel = false;

            // Polls until the unopened count is greater than the known count; with 2 known
            // cameras, the loop ends at 3 unopened ones.
            do
            {
                if (!driver.Init()) // Reinitialize biVV
                {
                    e.Result = NewSearchResult.Error;
                    driver.Release();
                    return;
                }
                if (!driver.GetCameraDescriptions(out cameraDescriptions)) // get actual detected camera information
                {
                    e.Result = NewSearchResult.Error;
                    driver.Release();
                    return;
                }
                if (!driver.Release()) // Release biVV
                {
                    e.Result = NewSearchResult.Error;
                    return;
                }

                newFoundCameras = 0;
                if (cameraDescriptions != null)
                {
                    foreach (CameraDescription cameraDescription in cameraDescriptions) // count all cameras that are not open
                    {
                        if (!cameraDescription.IsOpen)
                        {
                            newFoundCameras++;
                        }
                    }
                }
                t = System.DateTime.Now - startTime;
                // The elapsed time is counted in seconds, so TimeOutDuration is in seconds: 1 min
                // 30 s gives 60 + 30 = 90, compared with the limit.
                if (((t.Minutes * 60) + t.Seconds) > timeoutDuration) // end the search becaue of timeout
                {
                    e.Result = NewSearchResult.Timeout;
                    return;
                }
                if (m_CameraSearchWorker.CancellationPending) // end the search because the dialog was "closed"/canceled by the user
                {
                    e.Cancel = true;
                    e.Result = null;
                    return;
                }
            }
            while (newFoundCameras <= currentlyConnectedCameras);
        }

        /// <summary>
        /// Implementation of the background worker event "RunWorkerCompleted":
        /// End the search for new cameras and react on the result and cancellations.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CameraSearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;                      
            if (e.Cancelled)
            {
                m_InternalResult = NewSearchResult.Abort;
            }
            else if (e.Error != null)
            {
                // An exception thrown in DoWork, such as one from the driver, ends up here.
                m_InternalResult = NewSearchResult.Error;
            }
            else
            {
                // Reached only without cancel or exception, so Result holds OK, Error or Timeout
                // from DoWork.
                m_InternalResult = (NewSearchResult)e.Result;                
            }
            Close();
        }
              
        /// <summary>
        /// Implementation of the abort button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_CameraSearchWorker.CancelAsync();
            // The wait cursor stays until the worker's next cancellation check; RunWorkerCompleted
            // resets it.
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Implementation of the form closing event. Other ways (not the abort button) to close the form are possible (e.g. Alt+F4).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DorleBexScanNewCameraDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel/Kill the used search worker if the form was closed
            if (m_CameraSearchWorker.IsBusy)
            {
                m_CameraSearchWorker.CancelAsync();
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    this.Cursor = Cursors.WaitCursor;
                    e.Cancel = true;
                }
            }
        }

        public DorleBexScanNewCameraDialog()
        {
            InitializeComponent();            
            // Prepare background worker
            m_CameraSearchWorker = new BackgroundWorker();
            m_CameraSearchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_CameraSearchWorker_RunWorkerCompleted);
            m_CameraSearchWorker.DoWork += new DoWorkEventHandler(m_CameraSearchWorker_DoWork);
            m_CameraSearchWorker.WorkerReportsProgress = false;
            // Required, otherwise CancelAsync throws InvalidOperationException.
            m_CameraSearchWorker.WorkerSupportsCancellation = true;
        }
        
        #region Properties

        public BaumerCameraAccess Driver
        {
            get { return m_Driver; }
            set { m_Driver = value; }
        }
        public Int32 CurrentlyConnectedCameras
        {
            get { return m_CurrentlyConnectedCameras; }
            set { m_CurrentlyConnectedCameras = value; }
        }
        public Int32 TimeOutDuration
        {
            get { return m_TimeOutDuration; }
            set { m_TimeOutDuration = value; }
        }
        public String ApplicationDirectory
        {
            get { return m_ApplicationDirectory; }
            set { m_ApplicationDirectory = value; }
        }
        public NewSearchResult InternalResult
        {
            get { return m_InternalResult; }
            set { m_InternalResult = value; }
        }

        #endregion
    }
}
