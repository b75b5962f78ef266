/*
 * Modal editor that builds a site view from a physical device tree. The user selects an object in
 * m_physicalView and adds it to m_siteView, or adds a group, then removes or moves the selected
 * site item with the remaining buttons. Selection-change handlers enable buttons only while
 * something is selected. OK saves the site tree and closes with DialogResult.OK, while Cancel
 * closes without saving. Disposal detaches the child controls and then disposes each control field
 * explicitly.
 */
using System;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.App;
using GuiClr.DeviceTree;

namespace GuiClr.Client.SiteMgmt
{
   public class SiteEditorForm : Form
   {
      #region Member variables

      readonly GuiClr.Base.Controls.GroupBox m_physicalGroup;
      readonly PhysicalViewTree m_physicalView;
      readonly GuiClr.Base.Controls.Button m_addGroupButton;
      readonly GuiClr.Base.Controls.Button m_addButton;
      readonly GuiClr.Base.Controls.GroupBox m_siteGroup;
      readonly SiteEditorTree m_siteView;
      readonly GuiClr.Base.Controls.Button m_removeButton;
      readonly GuiClr.Base.Controls.Button m_upButton;
      readonly GuiClr.Base.Controls.Button m_downButton;
      readonly GuiClr.Base.Controls.Button m_leftButton;
      readonly GuiClr.Base.Controls.Button m_rightButton;
      readonly System.Windows.Forms.Button m_okButton;
      readonly System.Windows.Forms.Button m_cancelButton;
      readonly System.Windows.Forms.ToolTip m_toolTip;

      #endregion // Member variables

      #region private member functions

      /// <summary>
      /// Add is usable only while the physical tree has a selection.
      /// </summary>
      void OnSelectedPhysicalObjectChanged_()
      {
         m_addButton.Enabled = m_physicalView.SelectedObject != null;
      }

      /// <summary>
      /// All five site editing buttons follow one rule: each is enabled exactly when the site tree
      /// has a selection, wherever that item sits.
      /// </summary>
      void OnSelectedSiteObjectChanged_()
      {
         // Remove button is enabled if any item is selected
         m_removeButton.Enabled = m_siteView.SelectedObject != null;

         // Up button is enabled if any item is selected
         m_upButton.Enabled = m_siteView.SelectedObject != null;

         // Down button is enabled if any item is selected
         m_downButton.Enabled = m_siteView.SelectedObject != null;

         // Left button is enabled if any item is selected
         m_leftButton.Enabled = m_siteView.SelectedObject != null;

         // Right button is enabled if any item is selected
         m_rightButton.Enabled = m_siteView.SelectedObject != null;
      }

      /// <summary>
      /// Re-reads the selection and checks it for null, so a click with nothing selected changes
      /// nothing.
      /// </summary>
      void OnAddButtonClick_(object sender, EventArgs e)
      {
         ClientRefObject pClientRefObject = m_physicalView.SelectedObject;

         if(pClientRefObject != null)
         {
            m_siteView.AddClientRefObject(pClientRefObject);
         }
      }

      void OnRemoveButtonClick_(object sender, EventArgs e)
      {
         m_siteView.RemoveSelectedObject();
      }

      /// <summary>
      /// Adds a group to the site tree; unlike the other site buttons, this needs no selection.
      /// </summary>
      void OnAddGroupButtonClick_(object sender, EventArgs e)
      {
         m_siteView.AddSiteGroup();
      }

      /// <summary>
      /// The four move buttons each call the matching MoveSelected method of the site tree, which
      /// acts on that tree's current selection.
      /// </summary>
      void OnUpButtonClick_(object sender, EventArgs e)
      {
         m_siteView.MoveSelectedUp_();
      }

      void OnDownButtonClick_(object sender, EventArgs e)
      {
         m_siteView.MoveSelectedDown_();
      }

      void OnLeftButtonClick_(object sender, EventArgs e)
      {
         m_siteView.MoveSelectedLeft_();
      }

      void OnRightButtonClick_(object sender, EventArgs e)
      {
         m_siteView.MoveSelectedRight_();
      }

      /// <summary>
      /// Save runs before DialogResult is set. Setting DialogResult on a form shown with ShowDialog
      /// closes it, so an exception from Save leaves the dialog open.
      /// </summary>
      void OnOkButtonClick_(object sender, EventArgs e)
      {
         m_siteView.Save();
         DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Discards the edits simply by closing; m_siteView.Save is not called.
      /// </summary>
      void OnCancelButtonClick_(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
      }

      #endregion // private member functions

      #region protected member functions

      /// <summary>
      /// Controls.Clear removes the children first, so base.Dispose does not dispose them as child
      /// controls. Each field is then disposed explicitly, in exactly the reverse of its
      /// declaration order.
      /// </summary>
      protected override void Dispose(bool b)
      {

         try
         {
            if(b)
            {
               Controls.Clear();
            }
         }
         finally
         {
            try
            {
               base.Dispose(b);
            }
            finally
            {
               // Runs only when disposing is true. Each Dispose sits in the finally block of the
               // one before, so an exception from one control still lets all the remaining
               // controls be disposed.
               if(b)
               {
                  try
                  {
                     m_toolTip.Dispose();
                  }
                  finally
                  {
                     try
                     {
                        m_cancelButton.Dispose();
                     }
                     finally
                     {
                        try
                        {
                           m_okButton.Dispose();
                        }
                        finally
                        {
                           try
                           {
                              m_rightButton.Dispose();
                           }
                           finally
                           {
                              try
                              {
                                 m_leftButton.Dispose();
                              }
                              finally
                              {
                                 try
                                 {
                                    m_downButton.Dispose();
                                 }
                                 finally
                                 {
                                    try
                                    {
                                       m_upButton.Dispose();
                                    }
                                    finally
                                    {
                                       try
                                       {
                                          m_removeButton.Dispose();
                                       }
                                       finally
                                       {
                                          try
                                          {
                                             // The site tree is disposed before its group box, and
                                             // further down the physical tree goes before its
                                             // group box, so each tree is released before its
                                             // container.
                                             m_siteView.Dispose();
                                          }
                                          finally
                                          {
                                             try
                                             {
                                                m_siteGroup.Dispose();
                                             }
                                             finally
                                             {
                                                try
                                                {
                                                   m_addButton.Dispose();
                                                }
                                                finally
                                                {
                                                   try
                                                   {
                                                      m_addGroupButton.Dispose();
                                                   }
                                                   finally
                                                   {
                                                      try
                                                      {
                                                         m_physicalView.Dispose();
                                                      }
                                                      finally
                                                      {
                                                         m_physicalGroup.Dispose();
                                                      }
                                                   }
                                                }
                                             }
                                          }
                                       }
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }
      #endregion // protected member functions
   }
}
