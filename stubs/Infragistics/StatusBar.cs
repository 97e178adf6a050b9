namespace Infragistics.Win.UltraWinStatusBar {
public class UltraStatusBar : Infragistics.Win.UltraControlBase {}
public class UltraStatusPanel {}
public enum ViewStyle { Office2007 }
}
