/*
 * Shows a checkable tree of permission nodes, builds it from the nodes whose Show flag is set, and
 * turns the checked nodes into two permission words. InitItem_ registers each node in m_nodes with
 * its text and two permission values. CreateTree_ attaches the visible nodes under their parents,
 * and the Permissions and Permissions2 getters include the values of every checked node in
 * m_nodes. When the user checks a node, OnUserCheckedNode_ copies its state to the node's direct
 * children, enables a child only when the parent is checked and the child's own Enabled flag is
 * set, and then raises PermissionsChanged. UpdateEnabled_ applies the same parent rule to every
 * registered node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GuiClr.Base.Controls;
using NativeHandles;
using CmnSys.Users;
using Eagle;

namespace GuiClr.Client.SetupWindows
{

internal class GroupPermissionsTree : Panel
{
/// <summary>
/// A fresh word is built on each read, so if no node is checked the result is a default-constructed
/// word. For example, with only live video and PTZ control checked, the word includes just those
/// two nodes' Permission values.
/// </summary>
public NativeWordG      Permissions
   {
   get
      {
      NativeWordG rval = new NativeWordG();

      foreach (PermissionNode node in m_nodes)
         {
         if (m_tree.IsChecked(node))
            {
            rval.Include(node.Permission);
            }
         }
      return rval;
      }
   }

/// <summary>
/// This is the same walk as Permissions but collects Permission2, so both words reflect one checked
/// set.
/// </summary>
public NativeWordF   Permissions2
   {
   get
      {
      NativeWordF rval = new NativeWordF();

      foreach (PermissionNode node in m_nodes)
         {
         if (m_tree.IsChecked(node))
            {
            rval.Include(node.Permission2);
            }
         }
      return rval;
      }
   }

public event EventHandler         PermissionsChanged;

protected void
raise_PermissionsChanged(object sender, EventArgs e)
{
// Copying the handler to a local keeps an unsubscribe between the null check and the call from
// invoking null.
EventHandler handler = PermissionsChanged;
if (handler != null)
   {
   handler(sender, e);
   }
}


    #region Überlagerungen

    protected override void
    Dispose(bool b)
    {
        // Only m_tree is disposed explicitly, after base disposal and even if base disposal
        // throws; the permission nodes live inside it.
        try {
            if (b
            ) {
                try {
                    base.Dispose(true);
                } finally {
                    ((IDisposable)m_tree).Dispose();
                }
            } else {
                base.Dispose(false);
            }
        } finally {
        }
    }


    #endregion

	#region Intern

	private void
	Destruct_()
	{
	}



	/// <summary>
	/// The node text comes from the packed key through LocalizationHelper. Each call appends to
	/// m_nodes, so call order sets the order used by the permission getters and UpdateEnabled_.
	/// </summary>
	private unsafe void
	InitItem_(PermissionNode         pNode,
				 std.PackedValue* stringKey,
				 UserGroupPermission_t		permission,
				 UserGroupPermission2_t     permission2
				 )
	{

	LocalizationHelper			 str = new LocalizationHelper(stringKey);
	pNode.Text = str;
	pNode.Permission = permission;
	pNode.Permission2 = permission2;
	m_nodes.Add(pNode);
	}

	private void
	CreateTree_()
	{

	// ensure nodes don't get added multiple times.
	foreach (PermissionNode node in m_nodes)
		{
		// WinForms throws if a TreeNode that already belongs to a tree is added again. Detaching
		// every registered node first lets CreateTree_ run more than once.
		node.Remove();
		}

   if (m_liveVideo.Show)
		{
		m_tree.Nodes.Add(m_liveVideo);
		// Children are attached only inside a shown parent, so hiding a parent hides all its
		// children too.
		if (m_controlPtz.Show)
			{
			m_liveVideo.Nodes.Add(m_controlPtz);
			}
		if (m_lockPtz.Show)
			{
			m_liveVideo.Nodes.Add(m_lockPtz);
			}
		if (m_manualRecord.Show)
			{
			m_liveVideo.Nodes.Add(m_manualRecord);
			}
		if (m_useDigitalOutputs.Show)
			{
			m_liveVideo.Nodes.Add(m_useDigitalOutputs);
			}
		if (m_useMicrophones.Show)
			{
			m_liveVideo.Nodes.Add(m_useMicrophones);
			}
		if (m_useSpeakers.Show)
			{
			m_liveVideo.Nodes.Add(m_useSpeakers);
			}
		}

   if (m_recordedVideo.Show)
		{
		m_tree.Nodes.Add(m_recordedVideo);
		if (m_exportVideo.Show)
			{
			m_recordedVideo.Nodes.Add(m_exportVideo);
			}
		if (m_backup.Show)
			{
			m_recordedVideo.Nodes.Add(m_backup);
			}
		}

		if (m_manageUserSessions.Show)
			{
			m_tree.Nodes.Add(m_manageUserSessions);
			}

		if (m_setupConnectCamera.Show)
			{
			m_tree.Nodes.Add(m_setupConnectCamera);
			}

		// When m_setup is shown, it is the single setup node with only users-and-groups beneath
		// it. Otherwise the camera and server setup nodes are added without checking their own
		// Show flags, and their shown children go under them. m_setupServerUsersAndGroups appears
		// in both branches, but only one branch runs.
		if (m_setup.Show)
			{
			m_tree.Nodes.Add(m_setup);

			if (m_setupServerUsersAndGroups.Show)
				{
				m_setup.Nodes.Add(m_setupServerUsersAndGroups);
				}
			}

		else
			{
			m_tree.Nodes.Add(m_setupCamera);
			if (m_setupCameraGeneral.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraGeneral);
				}
			if (m_setupCameraNetwork.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraNetwork);
				}
			if (m_setupCameraImageAndDisplay.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraImageAndDisplay);
				}
			if (m_setupCameraCompressionImageRate.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraCompressionImageRate);
				}
			if (m_setupCameraImageDimensions.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraImageDimensions);
				}
			if (m_setupCameraMotionDetection.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraMotionDetection);
				}
			if (m_setupCameraPrivacyZones.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraPrivacyZones);
				}
			if (m_setupCameraManualRecording.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraManualRecording);
				}
			if (m_setupCameraDigitalIO.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraDigitalIO);
				}
			if (m_setupCameraMicrophone.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraMicrophone);
				}
			if (m_setupCameraSpeaker.Show)
				{
				m_setupCamera.Nodes.Add(m_setupCameraSpeaker);
				}
			m_tree.Nodes.Add(m_setupServer);
			if (m_setupServerGeneral.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerGeneral);
				}
			if (m_setupServerSchedule.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerSchedule);
				}
			if (m_setupServerRecordingAndBW.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerRecordingAndBW);
				}
			if (m_setupServerUsersAndGroups.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerUsersAndGroups);
				}
			if (m_setupServerAlarms.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerAlarms);
				}
			if (m_setupServerScheduledBackup.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerScheduledBackup);
				}
			if (m_setupServerPOSTransactions.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerPOSTransactions);
				}
			if (m_setupServerLPR.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerLPR);
				}
			if (m_setupServerEmail.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerEmail);
				}
			if (m_setupServerRules.Show)
				{
				m_setupServer.Nodes.Add(m_setupServerRules);
				}
			if (m_setupSystemLog.Show)
				{
				m_setupServer.Nodes.Add(m_setupSystemLog);
				}
			}

	// Expanding everything keeps every permission visible.
	m_tree.ExpandAll();
	}

	private void
	UpdateEnabled_()
	{
	foreach (PermissionNode node in m_nodes)
		{
		// A node is enabled only when its own flag is set and its immediate parent is checked;
		// top-level nodes use the flag alone. For example, m_controlPtz with Enabled true under an
		// unchecked m_liveVideo ends up disabled.
		bool bEnabled = node.Enabled;
		if (node.Parent != null)
			{
			bEnabled = m_tree.IsChecked(node.Parent) && bEnabled;
			}
		m_tree.SetEnabled(node, bEnabled);
		}
	}

	#endregion

	private void
	OnUserCheckedNode_(TreeNode         pNode)
	{
	// Only direct children are updated, which covers the whole tree because CreateTree_ builds at
	// most two levels. The foreach cast requires every child to be a PermissionNode.
	foreach (PermissionNode node in pNode.Nodes)
		{
		bool bNodeChecked = m_tree.IsChecked(pNode);
		m_tree.SetChecked(node, bNodeChecked);
		// A checked parent still leaves a child disabled if the child's own Enabled flag is false.
		if (bNodeChecked && node.Enabled)
			{
			m_tree.SetEnabled(node, true);
			}
		else
			{
			m_tree.SetEnabled(node, false);
			}
		}

	// The event is raised once, after all children are updated, so listeners read the final state.
	raise_PermissionsChanged(this, System.EventArgs.Empty);
	}


    // Declaration
    private readonly GuiClr.Base.Controls.TreeView          m_tree;
    private readonly PermissionNode    m_liveVideo;
    private readonly PermissionNode    m_recordedVideo;
    private readonly PermissionNode    m_exportVideo;
    private readonly PermissionNode    m_backup;
    private readonly PermissionNode    m_controlPtz;
    private readonly PermissionNode    m_lockPtz;
    private readonly PermissionNode    m_manualRecord;
    private readonly PermissionNode    m_useDigitalOutputs;
    private readonly PermissionNode    m_useMicrophones;
    private readonly PermissionNode    m_useSpeakers;
    private readonly PermissionNode    m_setup;
    private readonly PermissionNode    m_setupCamera;
    private readonly PermissionNode    m_setupCameraGeneral;
    private readonly PermissionNode    m_setupCameraNetwork;
    private readonly PermissionNode    m_setupCameraImageAndDisplay;
    private readonly PermissionNode    m_setupCameraCompressionImageRate;
    private readonly PermissionNode    m_setupCameraImageDimensions;
    private readonly PermissionNode    m_setupCameraMotionDetection;
    private readonly PermissionNode    m_setupCameraPrivacyZones;
    private readonly PermissionNode    m_setupCameraManualRecording;
    private readonly PermissionNode    m_setupCameraDigitalIO;
    private readonly PermissionNode    m_setupCameraMicrophone;
    private readonly PermissionNode    m_setupCameraSpeaker;
    private readonly PermissionNode    m_setupServer;
    private readonly PermissionNode    m_setupServerGeneral;
    private readonly PermissionNode    m_setupServerSchedule;
    private readonly PermissionNode    m_setupServerRecordingAndBW;
    private readonly PermissionNode    m_setupServerUsersAndGroups;
    private readonly PermissionNode    m_setupServerAlarms;
    private readonly PermissionNode    m_setupServerScheduledBackup;
    private readonly PermissionNode    m_setupServerPOSTransactions;
    private readonly PermissionNode    m_setupServerLPR;
    private readonly PermissionNode    m_setupServerEmail;
    private readonly PermissionNode    m_setupServerRules;
    private readonly PermissionNode    m_setupSystemLog;
    private readonly PermissionNode    m_setupConnectCamera;
    private readonly PermissionNode    m_manageUserSessions;
/// <summary>
/// This registry holds every node built with InitItem_, shown or not; the getters and
/// UpdateEnabled_ walk it instead of the tree.
/// </summary>
private readonly          List<PermissionNode> m_nodes;
}

}
