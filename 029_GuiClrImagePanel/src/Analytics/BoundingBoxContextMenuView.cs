/*
 * Builds the context menu for one classified bounding box and opens it during construction. It
 * asks the IBoundingBoxContextMenu which groups to offer and creates items whose commands come
 * from that object. Each item's CommandParameter is the box info, so the handlers receive that
 * box. Up to three groups are joined through ContextMenuBehaviours.JoinMenuGroups. The menu opens
 * and Show is called only when the joined items contain a control; otherwise nothing appears and
 * playback keeps running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;
using GuiClr.App;
using GuiClr.Behaviours;
using GuiClr.Controls;
using GuiClr.Res;
using EagleClr;
using String = System.String;
using Localization = EagleClr.Localization;

namespace GuiClr.ImagePanel.Analytics
{
    public class BoundingBoxContextMenuView : ContextMenu
    {
        public BoundingBoxContextMenuView(IBoundingBoxContextMenu contextMenu, ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
            Style = FindResource("DropMenuStyle") as Style;
            SetValue(AutomationProperties.AutomationIdProperty, "AppearanceSearchContextMenu");

            // Group one holds the three teach items: true, false and not used.
            var groupOne = new List<MenuItem>();
            if (contextMenu.CanShowTeachByExample()) {
                String truePersonLabel = "AnalyticsMenuTruePerson";
                String falsePersonLabel = "AnalyticsMenuFalsePerson";
                // Person wording is the default, and only Vehicle switches it, so any other class
                // shows person labels.
                if (boundingBoxInfo.ObjectClass == DetectionClass.Vehicle) {
                    truePersonLabel = "AnalyticsMenuTrueVehicle";
                    falsePersonLabel = "AnalyticsMenuFalseVehicle";
                }

                var truePersonCommand = CreateMenuItem_(Localization.GetString(truePersonLabel), null, contextMenu.TeachByExampleTrueCommand, boundingBoxInfo);
                var falsePersonCommand = CreateMenuItem_(Localization.GetString(falsePersonLabel), null, contextMenu.TeachByExampleFalseCommand, boundingBoxInfo);
                var notUsedCommand = CreateMenuItem_(Localization.GetString("AnalyticsMenuNotUsed"), null, contextMenu.TeachByExampleUnusedCommand, boundingBoxInfo);

                groupOne.Add(truePersonCommand);
                groupOne.Add(falsePersonCommand);
                groupOne.Add(notUsedCommand);
            }

            // Before and after searches go to group two and the advanced search to group three,
            // which keeps it apart from the time-bounded searches. A group stays empty when its
            // check fails.
            var groupTwo = new List<MenuItem>();
            var groupThree = new List<MenuItem>();
            if (contextMenu.CanShowAppearanceSearch(boundingBoxInfo)) {
                String afterAppearanceSubtext = "AnalyticsAppearanceSearchPersonAfterSubtext";
                String beforeAppearanceSubtext = "AnalyticsAppearanceSearchPersonBeforeSubtext";
                // As with teach labels, only Vehicle switches the subtext; every other class keeps
                // the person keys.
                if (boundingBoxInfo.ObjectClass == DetectionClass.Vehicle) {
                    afterAppearanceSubtext = "AnalyticsAppearanceSearchVehicleAfterSubtext";
                    beforeAppearanceSubtext = "AnalyticsAppearanceSearchVehicleBeforeSubtext";
                }

                var searchBeforeCommand = CreateSubHeaderMenuItem_(Localization.GetString("AnalyticsAppearanceSearchBefore"), 
                                                                   Localization.GetString(beforeAppearanceSubtext), 
                                                                   ResourceLoader.GetImageSource("GlyphIconsPriorResults"), 
                                                                   contextMenu.AppearanceSearchBeforeCommand, 
                                                                   boundingBoxInfo);

                var searchAfterCommand = CreateSubHeaderMenuItem_(Localization.GetString("AnalyticsAppearanceSearchAfter"), 
                                                                  Localization.GetString(afterAppearanceSubtext), 
                                                                  ResourceLoader.GetImageSource("GlyphIconsAfterResults"), 
                                                                  contextMenu.AppearanceSearchAfterCommand, 
                                                                  boundingBoxInfo);

                var searchAdvancedCommand = CreateMenuItem_(Localization.GetString("AnalyticsAppearanceSearch"), 
                                                            ResourceLoader.GetImageSource("GlyphIconsSearchOptionsLarge"), 
                                                            contextMenu.AppearanceSearchAdvancedCommand, 
                                                            boundingBoxInfo);

                groupTwo.Add(searchBeforeCommand);
                groupTwo.Add(searchAfterCommand);
                groupThree.Add(searchAdvancedCommand);
            }
            
            ItemsSource = ContextMenuBehaviours.JoinMenuGroups(groupOne, groupTwo, groupThree);

            // Only Control entries are counted, so a join with no menu items leaves the menu
            // closed and does not call Show.
            if (ItemsSource.OfType<Control>().Any()) {
                IsOpen = true;
                contextMenu.Show();
            }
        }
        
        /// <summary>
        /// Teach items pass a null icon. The style is looked up by key through this menu's
        /// resources.
        /// </summary>
        private MenuItem CreateMenuItem_(String text, ImageSource icon, Command command, ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
            return new MenuItem {
                Header = text,
                Icon = icon,
                Style = FindResource("AnalyticsPanelDropMenuItemStyle") as Style,
                Command = command,
                CommandParameter = boundingBoxInfo
            };
        }

        /// <summary>
        /// Builds the same kind of item with a second text line, used for the before and after
        /// searches to describe their time direction.
        /// </summary>
        private SubHeaderMenuItem CreateSubHeaderMenuItem_(String text, String subtext, ImageSource icon, Command command, ClassifiedObjectBoundingBoxInfo boundingBoxInfo) {
            return new SubHeaderMenuItem {
                Header = text,
                SubHeader = subtext,
                Icon = icon,
                Style = FindResource("AnalyticsPanelDropSubHeaderMenuItemStyle") as Style,
                Command = command,
                CommandParameter = boundingBoxInfo
            };
        }
    }
}
