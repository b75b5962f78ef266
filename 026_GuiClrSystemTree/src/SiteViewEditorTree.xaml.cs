/*
 * Hosts an editable tree of a site's groups, along with the commands that change it. Setting the
 * Site dependency property wraps the site in a root EditableSiteGroupTreeNode. That root is
 * exposed through SiteNodes with a change notification, so the XAML tree can rebind to it. The
 * tree view control is looked up by name once the control has loaded, and until then the command
 * handlers return without acting. Each command runs a private handler on the selected node, while
 * OnTreeViewSelectedItemsChanged_ and OnDrop recompute which commands are enabled from the current
 * selection.
 */
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using EagleClr;
using Localization = EagleClr.Localization;

namespace GuiClr.SystemTree {
   
   public partial class SiteViewEditorTree: System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged {
      /// <summary>
      /// Changing Site runs OnSitePropertyChanged_, which builds the root node. The default is
      /// null, so no tree exists until a site is assigned.
      /// </summary>
      public static readonly System.Windows.DependencyProperty SiteProperty =
         System.Windows.DependencyProperty.Register("Site", typeof(GuiClr.App.SiteView), typeof(GuiClr.SystemTree.SiteViewEditorTree),
            new System.Windows.UIPropertyMetadata(null, OnSitePropertyChanged_));

      public SiteViewEditorTree() : base() {
         this.InitializeComponent();

         // One ViewState is shared by the root node and by every group node this control creates,
         // so these settings govern the whole editable tree: all entity types and device states,
         // editable groups, logical layout, and no double-click actions, selection events or
         // auto-select.
         m_viewState = new ViewState();
         m_viewState.EntitiesToShow = EntityTypes.all;
         m_viewState.StatesToShow = DeviceStates.all;
         m_viewState.SiteGroupEditable = true;
         m_viewState.ViewType = SystemViewType.Logical;
         m_viewState.AllowMouseDoubleClickActions = false;
         m_viewState.SendSelectionEvents = false;
         m_viewState.AutoSelect = false;

         // The named tree view can only be found after loading, so it is resolved in OnLoaded_
         // rather than here.
         this.Loaded += new System.Windows.RoutedEventHandler(OnLoaded_);

         m_addCommand = new Command(
            delegate () {
               DoAddGroupCommand_();
            });

         m_removeCommand = new Command(
            delegate () {
               DoRemoveGroupCommand_();
            });

         m_moveUpCommand = new Command(
            delegate () {
               DoMoveUpCommand_();
            });

         m_moveDownCommand = new Command(
            delegate () {
               DoMoveDownCommand_();
            });

         m_moveLeftCommand = new Command(
            delegate () {
               DoMoveLeftCommand_();
            });

         m_moveRightCommand = new Command(
            delegate () {
               DoMoveRightCommand_();
            });

         m_sortGroupCommand = new Command(
            delegate () {
               DoSortGroupCommand_();
            });

         // Only adding starts enabled. The other commands need a selection and are switched on by
         // OnTreeViewSelectedItemsChanged_ or OnDrop.
         m_removeCommand.Enabled = false;
         m_moveUpCommand.Enabled = false;
         m_moveDownCommand.Enabled = false;
         m_moveLeftCommand.Enabled = false;
         m_moveRightCommand.Enabled = false;
         m_sortGroupCommand.Enabled = false;
      }

      /// <summary>
      /// Root node built from Site, or null before a site has been assigned. PropertyChanged is
      /// raised for it each time it is rebuilt.
      /// </summary>
      public IHierarchicalObject SiteNodes {
         get { return m_site; }
      }

      public SiteView Site {
         get { return (SiteView)GetValue(SiteProperty); }
         set { SetValue(SiteProperty, value); }
      }

      /// <summary>
      /// Only a non-null new site builds a new root node; assigning null leaves m_site and
      /// SiteNodes as they were.
      /// </summary>
      private static void OnSitePropertyChanged_(System.Windows.DependencyObject obj, System.Windows.DependencyPropertyChangedEventArgs args) {
         SiteViewEditorTree editor = obj as SiteViewEditorTree;
         if (editor == null) {
            return;
         }

         GuiClr.App.SiteView site = args.NewValue as GuiClr.App.SiteView;
         if (site != null) {
            editor.m_site = new EditableSiteGroupTreeNode(editor.m_viewState, site, new NodeTreeFactory());
            editor.RaisePropertyChanged_("SiteNodes");
         }
      }

      protected void OnLoaded_(object sender, RoutedEventArgs args) {
         // If no element named SiteViewTree of type EditableVirtualizedTreeView exists, m_treeView
         // stays null and the command handlers do nothing.
         m_treeView = this.FindName("SiteViewTree") as EditableVirtualizedTreeView;
      }

      /// <summary>
      /// After a drop, a single selected node may sit at a new position, so the four move commands
      /// are re-evaluated for it. With zero or several selected items their state is left
      /// unchanged.
      /// </summary>
      protected override void OnDrop(DragEventArgs e) {
         if (ValidateTreeSelection_()) {
            IHierarchicalObject ho = m_treeView.SelectedItem as IHierarchicalObject;

            m_moveUpCommand.Enabled = IHierarchicalObjectOps.CanMoveObjectUp(ho);
            m_moveDownCommand.Enabled = IHierarchicalObjectOps.CanMoveObjectDown(ho);
            m_moveLeftCommand.Enabled = IHierarchicalObjectOps.CanMoveObjectOut(ho);
            m_moveRightCommand.Enabled = IHierarchicalObjectOps.CanMoveObjectIn(ho);
         }
      }

      public Command AddGroupCommand {
         get { return m_addCommand; }
      }

      public Command RemoveGroupCommand {
         get { return m_removeCommand; }
      }

      public Command MoveUpCommand {
         get { return m_moveUpCommand; }
      }

      public Command MoveDownCommand {
         get { return m_moveDownCommand; }
      }

      public Command MoveLeftCommand {
         get { return m_moveLeftCommand; }
      }

      public Command MoveRightCommand {
         get { return m_moveRightCommand; }
      }

      public Command SortGroupCommand {
         get { return m_sortGroupCommand; }
      }

      /// <summary>
      /// Placement depends on the selection. A selected group receives the new group as a child,
      /// any other selected node gets it as its next sibling, and no selection appends it to the
      /// root. For example, a selected device at index 2 of its parent puts the group at index 3.
      /// </summary>
      private void DoAddGroupCommand_() {
         if (m_treeView == null) {
            return;
         }

         if (m_site == null) {
            return;
         }

         // The new group's Gid is generated from the site's cluster Gid, and its name is the
         // localized default group text.
         SiteObjectGroup objectGroup = new SiteObjectGroup(SiteGroupGid.Generate(Site.Id.ToClusterGid), Localization.GetString("SiteEditorDefaultGroup"));
         EditableSiteGroupTreeNode group = new EditableSiteGroupTreeNode(m_viewState, objectGroup, new NodeTreeFactory());

         if (m_treeView.SelectedItem != null) {
            IHierarchicalObject selectedObj = m_treeView.SelectedItem as IHierarchicalObject;
            // A selection that isn't a hierarchical node aborts without adding anything.
            if (selectedObj == null) {
               return;
            }

            if (selectedObj is EditableSiteGroupTreeNode) {
               IHierarchicalObjectOps.AddObject(group, selectedObj);
            } else {
               IHierarchicalObject parent = selectedObj.Parent;
               // A node without a parent sits at the top level, so the root node stands in as its
               // parent.
               if (parent == null) {
                  parent = m_site;
               }

               int index = parent.Children.IndexOf(selectedObj);
               IHierarchicalObjectOps.AddObject(group, parent, index + 1);
            }
         } else {
            IHierarchicalObjectOps.AddObject(group, m_site);
         }

         // Selecting the new group makes it the target of the next command.
         m_treeView.SelectedItem = group;
      }

      private void DoRemoveGroupCommand_() {
         if (m_treeView == null) {
            return;
         }

         // Removal is left to the tree view, which acts on every selected item rather than just
         // one.
         m_treeView.RemoveSelectedItems();
      }

      /// <summary>
      /// Flattens a group into its non-group descendants, depth first in child order; nested groups
      /// contribute their contents but not themselves. For example, a group holding device x and a
      /// subgroup holding y yields [x, y]. A null group yields an empty list.
      /// </summary>
      List<GuiClr.Containers.IHierarchicalObject> GetChildren_(EditableSiteGroupTreeNode group) {
         List<GuiClr.Containers.IHierarchicalObject> children = new List<GuiClr.Containers.IHierarchicalObject>();
         if (group == null) {
            return children;
         }

         foreach (GuiClr.Containers.IHierarchicalObject childNode in group.Children) {
            if (childNode is EditableSiteGroupTreeNode) {
               children.AddRange(GetChildren_(childNode as EditableSiteGroupTreeNode));
            } else {
               children.Add(childNode);
            }
         }

         return children;
      }

      /// <summary>
      /// True only when the tree view exists, exactly one item is selected, and that item is an
      /// IHierarchicalObject. The move handlers rely on this before casting.
      /// </summary>
      private bool ValidateTreeSelection_() {
         if (m_treeView == null) {
            return false;
         }

         if (m_treeView.SelectedItems == null) {
            return false;
         }

         if (m_treeView.SelectedItems.Count > 1 || m_treeView.SelectedItems.Count == 0) {
            return false;
         }

         if (!(m_treeView.SelectedItem is IHierarchicalObject)) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// The move itself is done by IHierarchicalObjectOps. Clearing the selection before
      /// re-selecting the same object makes the second assignment a real change, so the tree
      /// processes the selection again at the node's new place.
      /// </summary>
      private void DoMoveUpCommand_() {
         if (ValidateTreeSelection_()) {
            IHierarchicalObject obj = m_treeView.SelectedItem as IHierarchicalObject;

            IHierarchicalObjectOps.MoveObjectUp(obj);

            m_treeView.SelectedItem = null;
            m_treeView.SelectedItem = obj;
         }
      }

      /// <summary>
      /// Same move-then-reselect pattern as DoMoveUpCommand_, using MoveObjectDown.
      /// </summary>
      private void DoMoveDownCommand_() {
         if (ValidateTreeSelection_()) {
            IHierarchicalObject obj = m_treeView.SelectedItem as IHierarchicalObject;
            IHierarchicalObjectOps.MoveObjectDown(obj);

            m_treeView.SelectedItem = null;
            m_treeView.SelectedItem = obj;
         }
      }

      /// <summary>
      /// Same move-then-reselect pattern as DoMoveUpCommand_, using MoveObjectOut.
      /// </summary>
      private void DoMoveLeftCommand_() {
         if (ValidateTreeSelection_()) {
            IHierarchicalObject obj = m_treeView.SelectedItem as IHierarchicalObject;
            IHierarchicalObjectOps.MoveObjectOut(obj);

            m_treeView.SelectedItem = null;
            m_treeView.SelectedItem = obj;
         }
      }

      /// <summary>
      /// Same move-then-reselect pattern as DoMoveUpCommand_, using MoveObjectIn.
      /// </summary>
      private void DoMoveRightCommand_() {
         if (ValidateTreeSelection_()) {
            IHierarchicalObject obj = m_treeView.SelectedItem as IHierarchicalObject;
            IHierarchicalObjectOps.MoveObjectIn(obj);

            m_treeView.SelectedItem = null;
            m_treeView.SelectedItem = obj;
         }
      }

      /// <summary>
      /// Sorts the group that contains the selected item, not the item itself; if that parent isn't
      /// an EditableSiteGroupTreeNode, nothing is sorted. Command states are recomputed afterwards
      /// because the selected item's position, and so its move options, may have changed.
      /// </summary>
      private void DoSortGroupCommand_() {
         if (m_treeView == null || m_treeView.SelectedItem == null) {
            return;
         }

         if (m_treeView.SelectedItem is GuiClr.Containers.IHierarchicalObject) {
            IHierarchicalObject parent = (m_treeView.SelectedItem as IHierarchicalObject).Parent;
            EditableSiteGroupTreeNode group = parent as EditableSiteGroupTreeNode;
            if (group != null) {
               group.SortNodes();
            }

            OnTreeViewSelectedItemsChanged_();
         }
      }

      /// <summary>
      /// Recomputes every command's enabled state from the tree view's current selection.
      /// </summary>
      private void OnTreeViewSelectedItemsChanged_() {
         if (m_treeView == null) {
            return;
         }

         IHierarchicalObject selectedObject = m_treeView.SelectedItem as IHierarchicalObject;
         // With no selection, adding stays enabled when the site has no children or no object is
         // selected, and every command that needs a target is disabled.
         if (m_treeView.SelectedItems.Count <= 0) {
            m_addCommand.Enabled = Site.Children.Count == 0 || selectedObject == null;
            m_removeCommand.Enabled = false;
            m_moveUpCommand.Enabled = false;
            m_moveDownCommand.Enabled = false;
            m_moveLeftCommand.Enabled = false;
            m_moveRightCommand.Enabled = false;
            m_sortGroupCommand.Enabled = false;
            return;
         }

         // Removal is allowed only when the tree view reports every selected item as removable,
         // which also covers multi-selection.
         m_removeCommand.Enabled = m_treeView.IsAllSelectedRemovable;

         // Sorting needs exactly one selected node that is either a folder or sits directly inside
         // one.
         bool isSortingApplicable = selectedObject != null && m_treeView.SelectedItems.Count == 1 &&
              (selectedObject is GuiClr.Containers.IFolderObject ||
               (selectedObject.Parent != null && selectedObject.Parent is GuiClr.Containers.IFolderObject));
         // Adding needs exactly one selected item, since DoAddGroupCommand_ places the group
         // relative to a single selection.
         m_addCommand.Enabled = m_treeView.SelectedItems != null && m_treeView.SelectedItems.Count == 1;
         m_sortGroupCommand.Enabled = isSortingApplicable;

         // Move commands also need a single hierarchical selection. Each is then enabled only if
         // IHierarchicalObjectOps reports that move as possible for the node.
         if (ValidateTreeSelection_()) {
            m_moveUpCommand.Enabled = IHierarchicalObjectOps.CanMoveObjectUp(selectedObject);
            m_moveDownCommand.Enabled = IHierarchicalObjectOps.CanMoveObjectDown(selectedObject);
            m_moveLeftCommand.Enabled = IHierarchicalObjectOps.CanMoveObjectOut(selectedObject);
            m_moveRightCommand.Enabled = IHierarchicalObjectOps.CanMoveObjectIn(selectedObject);
         } else {
            m_moveUpCommand.Enabled = false;
            m_moveDownCommand.Enabled = false;
            m_moveLeftCommand.Enabled = false;
            m_moveRightCommand.Enabled = false;
         }
      }

      /// <summary>
      /// Marking the tunneling right-button press as handled keeps the ordinary handlers further
      /// along its route from processing it.
      /// </summary>
      private void TreeViewPreviewMouseRightButtonDown_(object sender, System.Windows.Input.MouseEventArgs e) {
         e.Handled = true;
      }

      /// <summary>
      /// The right-button release is swallowed the same way as the press.
      /// </summary>
      private void TreePreviewMouseRightButtonUp_(object sender, System.Windows.Input.MouseEventArgs e) {
         e.Handled = true;
      }

      /// <summary>
      /// The null check skips raising the event when nothing is subscribed.
      /// </summary>
      protected void RaisePropertyChanged_(string propertyName) {
         if (PropertyChanged != null) {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
         }
      }

      #region Fields
      private Command m_addCommand;
      private Command m_removeCommand;
      private Command m_moveUpCommand;
      private Command m_moveDownCommand;
      private Command m_moveLeftCommand;
      private Command m_moveRightCommand;
      private Command m_sortGroupCommand;

      /// <summary>
      /// Resolved in OnLoaded_; null before the control has loaded.
      /// </summary>
      private EditableVirtualizedTreeView m_treeView;
      private ViewState m_viewState;

      /// <summary>
      /// Root node shown by the tree; replaced on each non-null Site assignment.
      /// </summary>
      private EditableSiteGroupTreeNode m_site;      

      #endregion

      #region INotifyPropertyChanged
      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      #endregion
   }
}
