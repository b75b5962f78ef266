/*
 * Models a motion detection mask whose state is split between native and managed memory. The
 * limits on rectangle counts, the overall sensitivity and the threshold live in a native core
 * reached through the wrapper. Each accessor goes from NativeImpl to that core and then to a
 * native getter or setter. The include and exclude item lists live only in managed memory.
 * Serialize and Deserialize turn the whole mask into compact JSON and back. ValueChanged fires for
 * sensitivity and threshold changes but not for changes to the lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Owl;
using boost;
using GuiClr.ImagePanel;
using Eagle;

namespace GuiClr.ImagePanel
{
    public class MotionMaskRect : IDisposable
    {
        /// <summary>
        /// An empty mask that may hold the given numbers of rectangles.
        /// </summary>
        public MotionMaskRect(int maxIncludeRects, int maxExcludeRects, int maxTotalRects, float sensitivity, float threshold)
        {
            // The counts are narrowed to byte, so values above 255 wrap: 300 is stored as 44, and
            // GetMaxIncludeRect later returns 44.
            m_pNativeImplMotionMaskRect = new MotionMaskRectNativeWrapper(new MotionMaskRectCore
            {
                MaxIncludeRects = (byte)maxIncludeRects,
                MaxExcludeRects = (byte)maxExcludeRects,
                MaxTotalRects = (byte)maxTotalRects,
                Sensitivity = sensitivity,
                Threshold = threshold
            });
        }

        /// <summary>
        /// The mask as the text a device's motion mask setting holds (JSON): its limits, sensitivity
        /// and threshold, and each included and excluded rectangle with its name and, for the
        /// included ones, sensitivity and threshold.
        /// </summary>
        public static string Serialize(MotionMaskRect mask)
        {
            // The list properties create empty lists on demand, so Include and Exclude are always
            // written as arrays, possibly empty.
            var text = new Newtonsoft.Json.Linq.JObject
            {
                ["MaxIncludeRects"] = mask.GetMaxIncludeRect(),
                ["MaxExcludeRects"] = mask.GetMaxExcludeRect(),
                ["MaxTotalRects"] = mask.GetMaxTotalRect(),
                ["Sensitivity"] = mask.Sensitivity,
                ["Threshold"] = mask.Threshold,
                ["Include"] = SerializeItems_(mask.IncludeRects),
                ["Exclude"] = SerializeItems_(mask.ExcludeRects)
            };
            return text.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Reads what Serialize wrote; null when the text is not such a mask.
        /// </summary>
        public static MotionMaskRect Deserialize(string text)
        {
            try
            {
                // Malformed JSON, or a missing member that reaches a cast or a foreach as null,
                // raises one of the caught exception types and the method returns null; other
                // exception types still propagate.
                var json = Newtonsoft.Json.Linq.JObject.Parse(text);
                var mask = new MotionMaskRect((int)json["MaxIncludeRects"], (int)json["MaxExcludeRects"], (int)json["MaxTotalRects"],
                                              (float)json["Sensitivity"], (float)json["Threshold"]);
                // The lists are assigned through the setters, which raise no ValueChanged.
                mask.IncludeRects = DeserializeItems_(json["Include"], MaskItemType.Include);
                mask.ExcludeRects = DeserializeItems_(json["Exclude"], MaskItemType.Exclude);
                return mask;
            }
            catch (System.Exception e) when (e is Newtonsoft.Json.JsonException || e is ArgumentException || e is InvalidCastException || e is NullReferenceException)
            {
                return null;
            }
        }

        private static Newtonsoft.Json.Linq.JArray SerializeItems_(IList<MaskItem> items)
        {
            var itemsJson = new Newtonsoft.Json.Linq.JArray();
            foreach (MaskItem item in items)
            {
                // Only a System.Windows.Rect keeps its coordinates; any other value, null
                // included, is written with the coordinates of Rect.Empty.
                var rect = item.Rect is System.Windows.Rect r ? r : System.Windows.Rect.Empty;
                itemsJson.Add(new Newtonsoft.Json.Linq.JObject
                {
                    ["Name"] = item.Name,
                    ["X"] = rect.X, ["Y"] = rect.Y, ["Width"] = rect.Width, ["Height"] = rect.Height,
                    ["Sensitivity"] = item.Sensitivity,
                    ["Threshold"] = item.Threshold
                });
            }
            return itemsJson;
        }

        private static List<MaskItem> DeserializeItems_(Newtonsoft.Json.Linq.JToken items, MaskItemType type)
        {
            var list = new List<MaskItem>();
            // Items are read in array order, and each gets the type passed in, because the JSON
            // records no type per item.
            foreach (var item in items)
                list.Add(new MaskItem(type, (string)item["Name"],
                                      new System.Windows.Rect((double)item["X"], (double)item["Y"], (double)item["Width"], (double)item["Height"]),
                                      (float)item["Sensitivity"], (float)item["Threshold"]));
            return list;
        }

        private MotionMaskRectChangedHandler naf;

        /// <summary>
        /// Subscription is synchronized on the instance, so concurrent add and remove calls do not
        /// drop a handler.
        /// </summary>
        public event MotionMaskRectChangedHandler ValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { naf = (MotionMaskRectChangedHandler)Delegate.Combine(naf, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { naf = (MotionMaskRectChangedHandler)Delegate.Remove(naf, value); }
        }
        /// <summary>
        /// The delegate is copied to a local before the null check, so a concurrent removal cannot
        /// cause a null call.
        /// </summary>
        protected void raise_ValueChanged(MotionMaskRect value0) { var c = naf; if (c != null) c(value0); }

        public unsafe int GetMaxIncludeRect()
        {
            /*rect_max_count_t*/byte maxIncludeRects = Module1.gui_image_MotionMaskRectGetMaxIncludeRects(Module1.gui_image_MotionMaskRectCoreGet((MotionMaskRectCore*)NativeImpl));
            // The native count is a byte, so the result always lies between 0 and 255.
            return (int)maxIncludeRects;
        }

        public unsafe int GetMaxExcludeRect()
        {
            /*rect_max_count_t*/byte maxExcludeRects = Module1.gui_image_MotionMaskRectGetMaxExcludeRects(Module1.gui_image_MotionMaskRectCoreGet((MotionMaskRectCore*)NativeImpl));
            return (int)maxExcludeRects;
        }

        public unsafe int GetMaxTotalRect()
        {
            /*rect_max_count_t*/byte maxTotalRects = Module1.gui_image_MotionMaskRectGetMaxTotalRects(Module1.gui_image_MotionMaskRectCoreGet((MotionMaskRectCore*)NativeImpl));
            return (int)maxTotalRects;
        }

        public unsafe float Sensitivity
        {
            get
            {
                return Module1.gui_image_MotionMaskRectGetSensitivity(Module1.gui_image_MotionMaskRectCoreGet((MotionMaskRectCore*)NativeImpl));
            }

            set
            {
                // The native value is written first, so handlers raised next read the new value
                // through the getter.
                Module1.gui_image_MotionMaskRectSetSensitivity(Module1.gui_image_MotionMaskRectCoreGet((MotionMaskRectCore*)NativeImpl), value);
                raise_ValueChanged(this);
            }
        }

        public unsafe float Threshold
        {
            get
            {
                return Module1.gui_image_MotionMaskRectGetThreshold(Module1.gui_image_MotionMaskRectCoreGet((MotionMaskRectCore*)NativeImpl));
            }

            set
            {
                Module1.gui_image_MotionMaskRectSetThreshold(Module1.gui_image_MotionMaskRectCoreGet((MotionMaskRectCore*)NativeImpl), value);
                raise_ValueChanged(this);
            }
        }

        public System.Collections.Generic.IList<MaskItem> IncludeRects
        {
            get
            {
                // A null list, whether never set or set to null, is replaced by a new empty list
                // on the next read; adding or removing items raises no event.
                if (m_includeMaskItems == null)
                    m_includeMaskItems = new List<MaskItem>();
                return m_includeMaskItems;
            }

            set
            {
                m_includeMaskItems = value;
            }
        }

        public System.Collections.Generic.IList<MaskItem> ExcludeRects
        {
            get
            {
                if (m_excludeMaskItems == null)
                    m_excludeMaskItems = new List<MaskItem>();
                return m_excludeMaskItems;
            }

            set
            {
                m_excludeMaskItems = value;
            }
        }
    
        /// <summary>
        /// Each call casts the wrapper to its handle type and reads the current pointer, so nothing
        /// is cached here.
        /// </summary>
        private unsafe MotionMaskRectNativeImpl* NativeImpl { get { return ((MotionMaskRectNativeHandle)m_pNativeImplMotionMaskRect).GetRef(); } }

        public void ReleaseManagedResources()
        {
        }

        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does anything. The finally disposes the native wrapper after
        /// ReleaseManagedResources, even if that call throws and despite the return inside the try.
        /// </summary>
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                    return;
                }
                finally
                {
                    ((IDisposable)m_pNativeImplMotionMaskRect).Dispose();
                }
            }
        }

        private readonly MotionMaskRectNativeWrapper m_pNativeImplMotionMaskRect;

        private IList<MaskItem> m_includeMaskItems;
        private IList<MaskItem> m_excludeMaskItems;

    }
}
