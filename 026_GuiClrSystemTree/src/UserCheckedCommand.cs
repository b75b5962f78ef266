/*
 * A command that toggles a tree node's checked state. A checked node is unchecked. Any other node
 * is checked and also becomes the view state's selected object. Either way the view state is then
 * told about the user's change. The command can run only when both a node and a view state are
 * set, and setting either one raises CanExecuteChanged if the command can then run.
 */
using System;
using System.Windows.Input;
using GuiClr.App;

namespace GuiClr.SystemTree 
{
    /// <summary>
    /// Custom check command so when user have checked a node in tree all checkboxes
    /// that are checked will be added to the SelectedObject as a multi selection (chain selection).
    /// </summary>
    public class UserCheckedCommand : ICommand
    {
        public virtual event EventHandler CanExecuteChanged;

        public UserCheckedCommand()
        { }

        public UserCheckedCommand(TreeNode treeNode, IViewState viewState)
        {
            TreeNode = treeNode;
            ViewState = viewState;
        }

        public TreeNode TreeNode
        {
            get { return m_treeNode; }
            set
            {
                m_treeNode = value;
                SendCanExecuteChanged_();
            }
        }

        public IViewState ViewState
        {
            get { return m_viewState; }
            set
            {
                m_viewState = value;
                SendCanExecuteChanged_();
            }
        }

        public virtual bool CanExecute(object param)
        {
            return CanExecute();
        }

        public virtual void Execute(object param)
        {
            if (CanExecute(null))
            {
                // Active object tracking is paused until the using block ends, including when an
                // exception is thrown.
                using (new ActiveObjectTrackerPause(m_viewState.ActiveObjectTracker))
                {
                    //if chain is checked
                    if (m_treeNode.IsChecked == true)
                    {
                        m_treeNode.SetCheckedState(false, true, true, true);
                    }
                    else
                    {
                        m_treeNode.SetCheckedState(true, true, true, true);
                        m_viewState.SelectedObject = m_treeNode.Gid; 
                    }
                    m_viewState.NotifyUserCheckedObjects();
                }
            }
        }

        public bool CanExecute()
        {
            return (m_treeNode != null) && (m_viewState != null);
        }

        private void SendCanExecuteChanged_()
        {
            // The event is raised only when the command can run, so setting the node or view state
            // to null raises nothing.
            if( CanExecute(null) && CanExecuteChanged != null) 
                CanExecuteChanged(this, EventArgs.Empty);
        }

        private TreeNode    m_treeNode; 
        private IViewState  m_viewState;
    }
}
