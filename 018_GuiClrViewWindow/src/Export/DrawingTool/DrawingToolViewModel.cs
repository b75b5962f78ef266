/*
 * Holds the state behind a drawing toolbar: fixed galleries of shapes, brushes, fill rules, stroke
 * thicknesses and font sizes, plus the item currently chosen in each. The constructor fills every
 * collection and then picks a default for each one through the property setters, so each default
 * raises PropertyChanged once during construction. AddToGalleryCommand lets the view push a new
 * geometry to the front of the shape gallery, and ToggleDrawingToolsCommand flips
 * ShouldShowDrawingTools. Every Current/Selected setter raises PropertyChanged only when the new
 * value differs from the stored one.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
// The commands take the bound parameter: 012's command over an object parameter.
using DelegateCommand = GuiClr.Commands.DelegateCommand<object>;

namespace GuiClr.ViewWindow.Export.DrawingTool
{
    using Geometry = System.Windows.Media.Geometry;
    public class DrawingToolViewModel : ViewModelBase
    {
        public DrawingToolViewModel()
        {
            // The init methods touch separate collections, so their order among themselves doesn't
            // matter. They must run before the view binds, because the collection properties are
            // plain auto-properties whose setters raise no change notification.
            InitializeShapeModels();
            InitializeBrushModels();
            InitializeFillRuleModels();
            InitializeStrokeThicknessViewModels();
            InitializeFontSize();

            // The lambda forwards the bound parameter, and AddToGallery ignores anything that
            // isn't a Geometry. ToggleDrawingTools_ ignores its parameter entirely.
            AddToGalleryCommand = new DelegateCommand((x) => AddToGallery(x));
            ToggleDrawingToolsCommand = new DelegateCommand(ToggleDrawingTools_);
        }

        /// <summary>
        /// Newest custom shapes appear first: AddToGallery inserts at index 0, ahead of the three
        /// built-in shapes.
        /// </summary>
        public ObservableCollection<ShapeGalleryItemViewModel> ShapeModels { get; set; }

        public ObservableCollection<GalleryItemViewModel> BrushesModels { get; set; }

        public ObservableCollection<FillRuleViewModel> FillRuleModels { get; set; }

        public ObservableCollection<StrokeThicknessViewModel> StrokeThicknessViewModels { get; set; }

        /// <summary>
        /// Fill brush chosen from BrushesModels. It defaults to the transparent entry at index 0.
        /// </summary>
        public GalleryItemViewModel CurrentBrushModel
        {
            get { return m_currentBrushModel; }
            set
            {
                if (m_currentBrushModel != value)
                {
                    m_currentBrushModel = value;
                    OnPropertyChanged(nameof(CurrentBrushModel));
                }
            }
        }

        /// <summary>
        /// Stroke brush, drawn from the same BrushesModels list as the fill. It defaults to index
        /// 2, the black brush.
        /// </summary>
        public GalleryItemViewModel CurrentStrokeModel
        {
            get { return m_currentStrokeModel; }
            set
            {
                if (m_currentStrokeModel != value)
                {
                    m_currentStrokeModel = value;
                    OnPropertyChanged(nameof(CurrentStrokeModel));
                }
            }
        }

        /// <summary>
        /// Defaults to index 2 of StrokeThicknessViewModels, which is thickness 4 because the list
        /// starts at 2.
        /// </summary>
        public StrokeThicknessViewModel CurrentStrokeThicknessModel
        {
            get { return m_currentStrokeThicknessModel; }
            set
            {
                if (m_currentStrokeThicknessModel != value)
                {
                    m_currentStrokeThicknessModel = value;
                    OnPropertyChanged(nameof(CurrentStrokeThicknessModel));
                }
            }
        }

        /// <summary>
        /// Defaults to the EvenOdd entry, the first in FillRuleModels.
        /// </summary>
        public FillRuleViewModel CurrentFillRuleViewModel
        {
            get { return m_currentFillruleViewModel; }
            set
            {
                if (m_currentFillruleViewModel != value)
                {
                    m_currentFillruleViewModel = value;
                    OnPropertyChanged(nameof(CurrentFillRuleViewModel));
                }
            }
        }

        /// <summary>
        /// Typed as the concrete DelegateCommand alias, unlike ToggleDrawingToolsCommand, and has a
        /// public setter, so it can be replaced after construction.
        /// </summary>
        public DelegateCommand AddToGalleryCommand { get; set; }

        public ObservableCollection<int> FontSizes { get; private set; }

        public int SelectedFontSize
        {
            get => m_selectedFontSize;
            set
            {
                if (m_selectedFontSize != value)
                {
                    m_selectedFontSize = value;
                    OnPropertyChanged(nameof(SelectedFontSize));
                }
            }
        }

        public ICommand ToggleDrawingToolsCommand { get; }

        /// <summary>
        /// Starts false, the field default, until the toggle command runs.
        /// </summary>
        public bool ShouldShowDrawingTools
        {
            get => m_shouldShowDrawingTools;
            set
            {
                if (m_shouldShowDrawingTools != value)
                {
                    m_shouldShowDrawingTools = value;
                    OnPropertyChanged(nameof(ShouldShowDrawingTools));
                }
            }
        }

        private void ToggleDrawingTools_(object obj)
        {
            ShouldShowDrawingTools = !ShouldShowDrawingTools;
        }

        private void AddToGallery(object parameter)
        {
            // Parameters that aren't a Geometry, null included, are ignored without any message.
            if (parameter is Geometry geometry)
            {
                // The gallery entry gets a geometry re-created by parsing the string form of the
                // passed one, not the passed instance itself.
                var path = geometry.ToString();
                ShapeModels.Insert(0, new ShapeGalleryItemViewModel { CustomGeometry = Telerik.Windows.Controls.GeometryParser.GetGeometry(path) });
            }
        }

        private void InitializeShapeModels()
        {
            // Three built-in shapes from the diagram ShapeFactory, each with a localized tooltip.
            // Custom shapes added later go in front of them.
            ShapeModels = new ObservableCollection<ShapeGalleryItemViewModel>
            {
                new ShapeGalleryItemViewModel { CustomGeometry = ShapeFactory.CommonGeometries[CommonShapeType.EllipseShape], 
                                                ToolTip = EagleClr.Localization.GetString("ExportDrawingEllipseShape") },
                new ShapeGalleryItemViewModel { CustomGeometry = ShapeFactory.CommonGeometries[CommonShapeType.RectangleShape], 
                                                ToolTip = EagleClr.Localization.GetString("ExportDrawingRectangleShape") },
                new ShapeGalleryItemViewModel { CustomGeometry = ShapeFactory.CommonGeometries[CommonShapeType.Star5Shape], 
                                                ToolTip = EagleClr.Localization.GetString("ExportDrawingStar5Shape") }
            };
        }

        private void InitializeBrushModels()
        {
            // Ten solid brushes. Every entry passes true to the constructor, but the initializer
            // then overrides IsMarkerVisible, leaving it true only on the transparent brush.
            BrushesModels = new ObservableCollection<GalleryItemViewModel>
            {
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Transparent), 
                                                 IsMarkerVisible = true,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingTransparentColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.White),       
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingWhiteColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Black),       
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingBlackColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Gray),        
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingGrayColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Red),         
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingRedColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Orange),      
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingOrangeColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Yellow),      
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingYellowColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Green),       
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingGreenColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Blue),        
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingBlueColor") },
                new GalleryItemViewModel(true) { CustomBrush = new SolidColorBrush(Colors.Indigo),      
                                                 IsMarkerVisible = false,
                                                 GalleryItemToolTip = EagleClr.Localization.GetString("ExportDrawingIndigoColor") },
            };

            // Fill and stroke both index into this list, so reordering it changes both defaults.
            // Index 0 is transparent and index 2 is black.
            CurrentBrushModel = BrushesModels[0];
            CurrentStrokeModel = BrushesModels[2];
        }

        private void InitializeFillRuleModels()
        {
            // Each entry pairs a fill rule with a star preview geometry built from path markup.
            FillRuleModels = new ObservableCollection<FillRuleViewModel>
            {
                new FillRuleViewModel { FillRule = FillRule.EvenOdd, 
                                        StarGeometry = GeometryExtensions.GetPathGeometry("M8.2500048,8.2001801 L6.5416665,13.70018 L11,17.096014 L15.458333,13.70018 L13.770833,8.179347 z M10.999999,0 L13.760999,8.1655445 L22,8.4032526 L15.467391,13.687544 L17.798372,22 L10.999999,17.100328 L4.2016258,22 L6.532608,13.687544 L0,8.4032526 L8.2389994,8.1655445 z") },
                new FillRuleViewModel { FillRule = FillRule.Nonzero, 
                                        StarGeometry = GeometryExtensions.GetPathGeometry("M10.999999,0 L13.760999,8.1655445 L22,8.4032526 L15.467391,13.687544 L17.798372,22 L10.999999,17.100328 L4.2016258,22 L6.532608,13.687544 L-2.8865886E-08,8.4032526 L8.2389994,8.1655445 z") }
            };

            CurrentFillRuleViewModel = FillRuleModels[0];
        }

        private void InitializeStrokeThicknessViewModels()
        {
            StrokeThicknessViewModels = new ObservableCollection<StrokeThicknessViewModel>();

            // Thicknesses 2 through 7 inclusive give six entries. Each preview circle is centered
            // at (t, t) with radius t, so its bounds start at (0, 0) and span 2t by 2t; for t = 4
            // that is an 8 by 8 box.
            for (var thickness = 2; thickness <= 7; thickness++)
            {
                var model = new StrokeThicknessViewModel(thickness)
                {
                    EllipseGeometry = new EllipseGeometry
                    {
                        Center = new Point(thickness, thickness),
                        RadiusX = thickness,
                        RadiusY = thickness
                    },
                    ToolTip = thickness.ToString()
                };

                StrokeThicknessViewModels.Add(model);
            }

            // Index 2 is thickness 4, counting 2, 3, 4.
            CurrentStrokeThicknessModel = StrokeThicknessViewModels[2];
        }

        private void InitializeFontSize()
        {
            // Sizes are listed in ascending order, and SelectedFontSize takes index 4, which is
            // 12.
            FontSizes = new ObservableCollection<int> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 37, 48, 64 };
            SelectedFontSize = FontSizes[4];
        }

        private GalleryItemViewModel m_currentBrushModel;
        private GalleryItemViewModel m_currentStrokeModel;
        private StrokeThicknessViewModel m_currentStrokeThicknessModel;
        private FillRuleViewModel m_currentFillruleViewModel;
        private int m_selectedFontSize;
        private bool m_shouldShowDrawingTools;
    }
}
