namespace Infragistics.Win.UltraWinListView {
public class UltraListView : Infragistics.Win.UltraControlBase {}
public class UltraListViewItem : Infragistics.Shared.SubObjectBase {}
public class UltraListViewSubItem {}
public class UltraListViewColumnBase {}
public class UltraListViewSubItemColumn : UltraListViewColumnBase {}
public class UltraListViewMainColumn : UltraListViewColumnBase {}
public class UltraListViewGroup {}
public class UltraListViewItemCollection {}
public class UltraListViewSelectedItemsCollection {}
public enum UltraListViewStyle { Details, List, Icons, Thumbnails, Tiles, SingleColumn }
public enum Sorting { None }
public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
public delegate void ItemExitingEditModeEventHandler(object sender, ItemExitingEditModeEventArgs e);
public delegate void ToolTipDisplayingEventHandler(object sender, ToolTipDisplayingEventArgs e);
public class ItemDoubleClickEventArgs : System.EventArgs {}
public class ItemExitingEditModeEventArgs : System.EventArgs {}
public class ToolTipDisplayingEventArgs : System.EventArgs {}
public class UltraListViewItemUIElement : Infragistics.Win.UIElement {}
public class UltraListViewColumnHeaderUIElement : Infragistics.Win.UIElement {}
public class UltraListViewImageUIElement : Infragistics.Win.UIElement {}
public class UltraListViewMainItemTextAreaUIElement : Infragistics.Win.UIElement {}
}
