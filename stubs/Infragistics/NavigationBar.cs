namespace Infragistics.Win.Misc {
public class UltraNavigationBar : Infragistics.Win.UltraControlBase {}
}
namespace Infragistics.Win.Misc.UltraWinNavigationBar {
public class UltraNavigationBarLocation {}
public enum UltraNavigationBarEventIds { A }
public delegate void SelectedLocationChangedHandler(object sender, SelectedLocationChangedEventArgs e);
public delegate void NavigationPathParseErrorHandler(object sender, NavigationPathParseErrorEventArgs e);
public delegate void EnteringEditModeHandler(object sender, CancelableEditModeEventArgs e);
public class SelectedLocationChangedEventArgs : System.EventArgs {}
public class NavigationPathParseErrorEventArgs : System.EventArgs {}
public class CancelableEditModeEventArgs : System.EventArgs {}
}
