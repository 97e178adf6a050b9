/*
 * Declares, for one part of a partial Windows Forms class, the fields that hold the form's
 * controls and its own state, and disposes the components container when the form is disposed. The
 * controls include Infragistics tab pages, group boxes, labels, text, numeric and check editors,
 * combos, UltraDataSource objects, a tree, a grid and buttons. There are also standard radio
 * buttons, a label and a folder browser dialog. Nothing is created or wired up here, and each
 * field stays null until it is assigned. Dispose is the only method, and it covers only the
 * container and the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Garvito.FTP.Client
{
    /// <summary>
    /// The Favorite Form can be used to add or edit a favorite that you are using to FTP files.
    /// </summary>
    public partial class Favorite : System.Windows.Forms.Form
    {
        // Fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Most control fields are protected, so a class derived from this form can reach them
        /// directly. Some are private and visible only to this class: the folder browser, the ASCII
        /// file type grid and its data source, one tab page control, several group boxes, the plain
        /// label and the two radio buttons.
        /// </summary>
        protected Infragistics.Win.UltraWinTabControl.UltraTabControl _tabControl;
        /// <summary>
        /// Controls placed on an UltraTab shared controls page are shown on every tab of the owning
        /// tab control. Controls on the individual tab page controls show only on their own tab.
        /// </summary>
        protected Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage _settingsSharedPage;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage2;
        protected Infragistics.Win.Misc.UltraButton _btnOk;
        protected Infragistics.Win.Misc.UltraButton _btnCancel;
        protected Infragistics.Win.UltraWinTree.UltraTree _treeSettings;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage3;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage4;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage5;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel9;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _textRemoteDir;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel10;
        protected Infragistics.Win.Misc.UltraButton _btnFolderBrowse;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel11;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _textLocalDir;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel12;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox9;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox10;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _txtDescription;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _txtName;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel2;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel1;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel5;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _txtHost;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel4;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox11;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _txtPassword;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel6;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _txtUserName;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel7;
        protected Infragistics.Win.UltraWinGrid.UltraCombo _cboLoginType;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel8;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox12;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel20;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel13;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor9;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel14;
        protected Infragistics.Win.Misc.UltraButton ultraButton2;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel15;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor10;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel16;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel19;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel18;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel17;
        protected Infragistics.Win.UltraWinGrid.UltraCombo _cboCharacterSet;
        protected Infragistics.Win.UltraWinGrid.UltraCombo _cboConnType;
        protected Infragistics.Win.UltraWinGrid.UltraCombo _cboProtocol;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox13;
        protected Infragistics.Win.UltraWinGrid.UltraCombo _cboTransferType;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel22;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel21;
        protected Infragistics.Win.UltraWinGrid.UltraCombo _cboFileExists;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel24;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox14;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _txtPGPPassphrase;
        protected Infragistics.Win.UltraWinEditors.UltraCheckEditor _chkPGP;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel29;
        protected Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo7;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel23;
        protected Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor3;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel25;
        protected Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo9;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel26;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl _settingsPage1;
        /// <summary>
        /// An UltraDataSource holds rows and columns but shows nothing itself. A combo or grid
        /// lists its rows only once the data source is set as that control's data source, and
        /// declaring it here binds nothing.
        /// </summary>
        protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataProtocol;
        protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataLoginType;
        protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataCharacterSet;
        protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataConnectionType;
        protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataTransferType;
        protected Infragistics.Win.UltraWinDataSource.UltraDataSource _dataFileExists;
        protected Infragistics.Win.UltraWinEditors.UltraNumericEditor _numTransferRetries;
        protected Infragistics.Win.UltraWinEditors.UltraNumericEditor _numConnLimit;
        /// <summary>
        /// A standard folder picker. Its chosen path is read from SelectedPath, which is meaningful
        /// only after ShowDialog returns DialogResult.OK.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog _folderBrowse;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource _dataAsciiFileTypes;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox15;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid _gridASCIIFileTypes;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox16;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox17;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel28;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor _txtPgpUserId;
        protected Infragistics.Win.UltraWinEditors.UltraNumericEditor _numPort;
        private Label label1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox18;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox22;
        protected Infragistics.Win.UltraWinEditors.UltraCheckEditor _chkAutoCasing;
        protected Infragistics.Win.Misc.UltraGroupBox ultraGroupBox19;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox20;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel27;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox21;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel30;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        protected Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox23;
        /// <summary>
        /// Standard radio buttons that share a parent container uncheck each other automatically.
        /// If these two share one, at most one of them is checked at a time.
        /// </summary>
        private RadioButton _optToLower;
        private RadioButton _optToUpper;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel31;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel32;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel33;
        /// <summary>
        /// The last four fields hold the form's own state rather than controls. Until something
        /// assigns them they are null, null, 0 and false.
        /// </summary>
        private FavoriteSettings _settings;
        private XmlNode _node;
        private int _selectedIndex;
        private bool _canUsePGPKeys;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when the call comes from the finalizer, where other managed
            // objects may already have been finalized, so the container is only touched on an
            // explicit Dispose. components is null until it is assigned, and the null check keeps
            // Dispose from throwing in that case.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component that was added to it, such as
                // non-visual components. Child controls held in the Controls collection are not
                // handled here.
                components.Dispose();
            }
            // The base call runs whether or not disposing is true or components is null. It lets
            // Form release its window handle and dispose the child controls in its Controls
            // collection. Skipping it would leave those resources to the finalizer.
            base.Dispose(disposing);
        }
    }
}
