/*
 * Models one node of a detection type tree: either a detection class with subclass children, or a
 * single subclass, each with a tri-state check value. Setting IsChecked pushes a definite value
 * down to the children, then recomputes the parent from its children as true, false or null when
 * they are mixed. A reentrancy flag stops the loops that would otherwise run between parent and
 * child setters. Label and icon resource keys come from static lookup tables. GetCheckedTypes
 * collapses the tree into the smallest list of selected classes and subclasses.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GuiClr.ImagePanel
{
    public class ObjectTypeNode : ProxyBase
    {
        /// <summary>
        /// The class and subclass tables map to text and icon resource keys; a value missing from a
        /// table leaves the key at string.Empty.
        /// </summary>
        private static readonly Dictionary<App.DetectionClass, string> ms_classToTextResourceKey = new Dictionary<App.DetectionClass, string>()
        {
            { App.DetectionClass.MrdcPerson, "AnalyticMotionDetectionPersonLabel" },
            { App.DetectionClass.MrdcVehicle, "AnalyticMotionDetectionVehicleLabel" }
        };

        private static readonly Dictionary<App.DetectionSubclass, string> ms_subclassToTextResourceKey = new Dictionary<App.DetectionSubclass, string>()
        {
            { App.DetectionSubclass.MrdsVehicleBicycle, "AnalyticMotionDetectionVehicleBicycleLabel" },
            { App.DetectionSubclass.MrdsVehicleMotorcycle, "AnalyticMotionDetectionVehicleMotorcycleLabel" },
            { App.DetectionSubclass.MrdsVehicleCar, "AnalyticMotionDetectionVehicleCarLabel" },
            { App.DetectionSubclass.MrdsVehicleBoat, "AnalyticMotionDetectionVehicleBoatLabel" },
            { App.DetectionSubclass.MrdsVehicleTruck, "AnalyticMotionDetectionVehicleTruckLabel" },
            { App.DetectionSubclass.MrdsVehicleBus, "AnalyticMotionDetectionVehicleBusLabel" },
        };

        private static readonly Dictionary<App.DetectionClass, string> ms_classToIconResourceKey = new Dictionary<App.DetectionClass, string>()
        {
            { App.DetectionClass.MrdcPerson, "SvgIconAnalyticTypePerson" },
            { App.DetectionClass.MrdcVehicle, "SvgIconAnalyticTypeVehicle" }
        };

        private static readonly Dictionary<App.DetectionSubclass, string> ms_subclassToIconResourceKey = new Dictionary<App.DetectionSubclass, string>()
        {
            { App.DetectionSubclass.MrdsVehicleBicycle, "SvgIconAnalyticTypeVehicleBicycle" },
            { App.DetectionSubclass.MrdsVehicleMotorcycle, "SvgIconAnalyticTypeVehicleMotorcycle" },
            { App.DetectionSubclass.MrdsVehicleCar, "SvgIconAnalyticTypeVehicleCar" },
            { App.DetectionSubclass.MrdsVehicleBoat, "SvgIconAnalyticTypeVehicleBoat" },
            { App.DetectionSubclass.MrdsVehicleTruck, "SvgIconAnalyticTypeVehicleTruck" },
            { App.DetectionSubclass.MrdsVehicleBus, "SvgIconAnalyticTypeVehicleBus" },
        };

        /// <summary>
        /// Set while this node is inside its own IsChecked setter; any nested attempt to change the
        /// node during that time is ignored.
        /// </summary>
        private bool m_bReentrancyCheck = false;

        private string m_iconResourceKey = string.Empty;
        private string m_textResourceKey = string.Empty;

        private bool? m_bIsChecked = true;

        public ObservableCollection<ObjectTypeNode> Subtypes { get; } = new ObservableCollection<ObjectTypeNode>();

        public ObjectTypeNode(App.DetectionClass detectionClass, params ObjectTypeNode[] children)
        {
            InitializeWithChildren(detectionClass, true, children);
        }

        public ObjectTypeNode(App.DetectionClass detectionClass, bool bIsChecked, params ObjectTypeNode[] children)
        {
            InitializeWithChildren(detectionClass, bIsChecked, children);
        }

        /// <summary>
        /// Children keep their own check state, and this node's state comes from bIsChecked, not
        /// from them; each child's Parent is set here so that later changes can propagate upward.
        /// </summary>
        private void InitializeWithChildren(App.DetectionClass detectionClass, bool bIsChecked, params ObjectTypeNode[] children)
        {
            Class = detectionClass;
            m_bIsChecked = bIsChecked;

            SetResourceKey_(detectionClass, ms_classToIconResourceKey, ref m_iconResourceKey);
            SetResourceKey_(detectionClass, ms_classToTextResourceKey, ref m_textResourceKey);

            foreach (ObjectTypeNode childNode in children)
            {
                Subtypes.Add(childNode);
                childNode.Parent = this;
            }
        }

        public ObjectTypeNode(App.DetectionSubclass detectionSubclass)
        {
            Initialize(detectionSubclass, true);
        }

        public ObjectTypeNode(App.DetectionSubclass detectionSubclass, bool bIsChecked)
        {
            Initialize(detectionSubclass, bIsChecked);
        }

        /// <summary>
        /// Subclass nodes get no children and no Class value, so GetCheckedTypes reports them by
        /// Subclass only.
        /// </summary>
        private void Initialize(App.DetectionSubclass detectionSubclass, bool bIsChecked)
        {
            Subclass = detectionSubclass;
            m_bIsChecked = bIsChecked;

            SetResourceKey_(detectionSubclass, ms_subclassToIconResourceKey, ref m_iconResourceKey);
            SetResourceKey_(detectionSubclass, ms_subclassToTextResourceKey, ref m_textResourceKey);
        }

        public App.DetectionClass? Class { get; set; }

        public App.DetectionSubclass? Subclass{ get; set; }

        public string IconResourceKey { get { return m_iconResourceKey; } }

        public string TextResourceKey { get { return m_textResourceKey; } }

        public bool? IsChecked
        {
            get { return m_bIsChecked; }
            set
            {
                // Example: checking a Vehicle node whose children are unchecked sets its first
                // child true. That child asks the parent to become null (mixed), but the request
                // hits the flag and is dropped. After the loop the parent stays true and all its
                // children are true.
                if (m_bIsChecked != value)
                {
                    if (m_bReentrancyCheck)
                    {
                        return;
                    }

                    m_bReentrancyCheck = true;
                    m_bIsChecked = value;
                    UpdateCheckState_();
                    RaisePropertyChanged_("IsChecked");
                    m_bReentrancyCheck = false;
                }
            }
        }

        public bool Selected
        {
            get { return IsChecked == true; }
        }

        public ObjectTypeNode Parent { get; set; }

        /// <summary>
        /// Pre-order list of this node and every descendant.
        /// </summary>
        public IList<ObjectTypeNode> GetAllNodes()
        {
            ObjectTypeNode[] inputNodes = new ObjectTypeNode[] { this };

            return inputNodes.Concat(Subtypes.SelectMany(childNode => childNode.GetAllNodes())).ToList();
        }

        /// <summary>
        /// On a mixed Vehicle node with only Car checked, the relevant nodes are Vehicle and all
        /// its children, so the result is MrdsVehicleCar. On a fully checked Vehicle only
        /// MrdcVehicle is returned, not its subclasses. Classes are always listed before
        /// subclasses.
        /// </summary>
        public IList<object> GetCheckedTypes()
        {
            IList<ObjectTypeNode> relevantNodes = GetAllRelevantNodes_();
            IList<ObjectTypeNode> selectedNodes = relevantNodes.Where(node => node.Selected).ToList();
            IList<object> checkedTypes = selectedNodes.Where(node => node.Class.HasValue).Select(node => node.Class).Cast<object>().Concat(selectedNodes.Where(node => node.Subclass.HasValue).Select(node => node.Subclass).Cast<object>()).ToList();

            return checkedTypes;
        }

        /// <summary>
        /// Leaves output unchanged when the key has no entry.
        /// </summary>
        private void SetResourceKey_<TKey>(TKey key, IDictionary<TKey, string> dictionary, ref string output)
        {
            string newOutput;

            if (dictionary.TryGetValue(key, out newOutput))
            {
                output = newOutput;
            }
        }

        /// <summary>
        /// Pushes this node's value down first, then asks the parent to recompute; the parent's
        /// setter continues upward in the same way.
        /// </summary>
        private void UpdateCheckState_()
        {
            UpdateChildrenCheckState_();
            
            if (Parent != null)
            {
                Parent.IsChecked = Parent.DetermineCheckState_();
            }
        }

        private void UpdateChildrenCheckState_()
        {
            if (Subtypes.Any())
            {
                // A null value is never pushed down, so a node that becomes mixed because of one
                // child leaves its other children as they are.
                if (IsChecked.HasValue)
                {
                    foreach (ObjectTypeNode childNode in Subtypes)
                    {
                        childNode.IsChecked = IsChecked;
                    }
                }
            }
        }

        /// <summary>
        /// True when every child is checked, false when every child is unchecked, otherwise null; a
        /// node with no children would report true.
        /// </summary>
        private bool? DetermineCheckState_()
        {
            if (Subtypes.All(subtype => subtype.IsChecked == true))
            {
                return true;
            }
            else if (Subtypes.All(subtype => subtype.IsChecked == false))
            {
                return false;
            }
            return null;
        }

        /// <summary>
        /// Descends only through mixed nodes, because a fully checked or fully unchecked node
        /// stands for its whole subtree.
        /// </summary>
        private IList<ObjectTypeNode> GetAllRelevantNodes_()
        {
            ObjectTypeNode[] inputNodes = new ObjectTypeNode[] { this };

            if (IsChecked == null)
            {
                return inputNodes.Concat(Subtypes.SelectMany(childNode => childNode.GetAllRelevantNodes_())).ToList();
            }

            return inputNodes;
        }
    }
}
