namespace Infragistics.Win.IGControls {
public class IGContextMenu : System.Windows.Forms.ContextMenu {}
public class IGMenuItem : System.Windows.Forms.MenuItem {}
public enum MenuStyle { A }
}
