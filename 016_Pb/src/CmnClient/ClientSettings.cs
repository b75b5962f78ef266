/*
 * Holds client-side settings as a protobuf-net contract that UI bindings can also observe. Each
 * optional scalar lives in a nullable backing field, where null means absent. Its public property
 * reads that field or a fixed fallback. A paired ...Specified flag, together with private
 * ShouldSerialize... and Reset... hooks found by name through reflection, exposes and controls
 * that presence for serializers and designers. Value setters always store the value and then raise
 * PropertyChanged with the property's name. The two lists are created once and only filled in
 * place, and unknown protobuf fields are kept in a lazily created extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
namespace Pb.CmnClient {    
  /// <summary>
  /// Serializable allows runtime serialization of the fields, and ProtoContract fixes the contract
  /// name to ClientSettings. IExtensible gives protobuf-net a place to keep unknown fields, and
  /// INotifyPropertyChanged lets bindings observe the value setters.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ClientSettings")]
  public class ClientSettings : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Nothing is set here. Field initializers leave every nullable field null, so all ...Specified
    /// flags start false, both lists start empty and the two reference-type settings start null.
    /// </summary>
    public ClientSettings() {}
    
    /// <summary>
    /// Null in any of these nullable fields means the setting was never given, which differs from
    /// holding the type's default. Only the ...Specified flags and ShouldSerialize hooks can tell
    /// the two apart, because the public getters hide the null.
    /// </summary>
    private bool? _limit_rx_datarate;
    /// <summary>
    /// Readonly, so the list object is never swapped. Callers and deserializers add to this same
    /// instance, and the getter can never return null.
    /// </summary>
    private readonly List<WanLanTuple> _wan_lan_settings = new List<WanLanTuple>();
    private ulong? _max_rx_datarate;
    private bool? _save_view_layout;
    private bool? _open_full_screen;
    private bool? _display_notification;
    private int? _cycle_dwell_time;
    private bool? _microphone_full_duplex;
    private bool? _auto_login;
    /// <summary>
    /// Strings need no Nullable wrapper: a null reference marks the setting absent, and the getters
    /// below substitute an empty string.
    /// </summary>
    private string _auto_login_username;
    private string _auto_login_password;
    private bool? _deinterlace_image;
    private int? _image_quality_bias;
    private int? _image_overlays;
    /// <summary>
    /// Reference type with no Specified flag; null alone marks it absent.
    /// </summary>
    private global::Pb.CmnSys.Gid _auto_login_cluster_gid = null;
    private bool? _enable_player_loopback;
    private bool? _global_sync_tab;
    /// <summary>
    /// Same fixed-instance rule as _wan_lan_settings.
    /// </summary>
    private readonly List<SiteLogin> _site_logins = new List<SiteLogin>();
    private uint? _defined_image_overlays;
    private bool? _device_time_zones;
    private bool? _notify_new_connections;
    private bool? _display_login_on_startup;
    private bool? _display_logical_id;
    /// <summary>
    /// Null until assigned, and unlike the nullable scalars its getter has no fallback, so readers
    /// can receive null.
    /// </summary>
    private DisplayAdjustmentSettings _image_adjustment_params = null;
    private bool? _image_preview;
    private bool? _focus_attention;
    private bool? _should_cycle_through_sites;
    /// <summary>
    /// For the nullable enums, an unset value reads as the member named in the getter
    /// (SkinTypes.Unknown, LiveAnalytics.Off), not from the field.
    /// </summary>
    private SkinTypes? _selected_skin;
    private LiveAnalytics? _view_live_analytics;
    private uint? _fips_mode;
    private bool? _default_ca_trust;
    private bool? _disable_discovery;
    private bool? _enforce_video_encryption;
    private bool? _disable_hardware_rendering;
    private bool? _show_settings_on_mouse_move;
    public bool limit_rx_datarate
    {
      // Unset reads as false, so this getter cannot tell a never-set value from an explicit false;
      // use limit_rx_datarateSpecified for that.
      get { return _limit_rx_datarate ?? default(bool); }
      // Any assignment, even false or the current value, makes the field non-null and so marks the
      // setting present for serialization. It then raises PropertyChanged unconditionally, with no
      // equality check.
      set { _limit_rx_datarate = value;
            OnPropertyChanged("limit_rx_datarate"); }
    }
    /// <summary>
    /// XmlIgnore keeps the presence flag out of XML output as its own member, and Browsable(false)
    /// hides it from property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool limit_rx_datarateSpecified
    {
      get { return _limit_rx_datarate != null; }
      // Acts only when the request differs from the current state. Trace: with the field null,
      // setting true gives true == (null==null), which holds, so the field takes the getter's
      // fallback, false, and is now present. With the field true, setting false gives false ==
      // false, so the field is cleared to null. With the field true, setting true gives true ==
      // false, which fails, so the value stays. No PropertyChanged is raised here.
      set { if (value == (_limit_rx_datarate==null)) _limit_rx_datarate = value ? limit_rx_datarate : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel look up ShouldSerialize&lt;Name&gt; by reflection, so
    /// it works even though it is private. Renaming the property without renaming this breaks the
    /// link. The field is written only when present, even when its value is false.
    /// </summary>
    private bool ShouldSerializelimit_rx_datarate() { return limit_rx_datarateSpecified; }
    /// <summary>
    /// Reset&lt;Name&gt; is the matching reflection hook. It clears the field to null through the
    /// Specified setter, so it raises no change notification.
    /// </summary>
    private void Resetlimit_rx_datarate() { limit_rx_datarateSpecified = false; }

    
    /// <summary>
    /// Getter only, so replace contents with Clear and Add rather than assignment. Edits to the
    /// list raise no PropertyChanged, since only scalar setters call OnPropertyChanged.
    /// </summary>
    public List<WanLanTuple> wan_lan_settings {      
      get { return _wan_lan_settings; }
    }   

    public ulong max_rx_datarate
    {
      // Unsigned 64-bit, so negative values cannot be stored; unset reads as 0.
      get { return _max_rx_datarate ?? default(ulong); }
      set { _max_rx_datarate = value;
            OnPropertyChanged("max_rx_datarate"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool max_rx_datarateSpecified
    {
      get { return _max_rx_datarate != null; }
      // Same presence rule as limit_rx_datarateSpecified; turning it on from null stores 0UL.
      set { if (value == (_max_rx_datarate==null)) _max_rx_datarate = value ? max_rx_datarate : (ulong?)null; }
    }
    private bool ShouldSerializemax_rx_datarate() { return max_rx_datarateSpecified; }
    private void Resetmax_rx_datarate() { max_rx_datarateSpecified = false; }

    /// <summary>
    /// This bool setting and the bool settings after it repeat limit_rx_datarate's pattern:
    /// nullable field, false fallback, presence flag and reflection hooks.
    /// </summary>
    public bool save_view_layout
    {
      get { return _save_view_layout ?? default(bool); }
      set { _save_view_layout = value;
            OnPropertyChanged("save_view_layout"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool save_view_layoutSpecified
    {
      get { return _save_view_layout != null; }
      set { if (value == (_save_view_layout==null)) _save_view_layout = value ? save_view_layout : (bool?)null; }
    }
    private bool ShouldSerializesave_view_layout() { return save_view_layoutSpecified; }
    private void Resetsave_view_layout() { save_view_layoutSpecified = false; }

    public bool open_full_screen
    {
      get { return _open_full_screen ?? default(bool); }
      set { _open_full_screen = value;
            OnPropertyChanged("open_full_screen"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool open_full_screenSpecified
    {
      get { return _open_full_screen != null; }
      set { if (value == (_open_full_screen==null)) _open_full_screen = value ? open_full_screen : (bool?)null; }
    }
    private bool ShouldSerializeopen_full_screen() { return open_full_screenSpecified; }
    private void Resetopen_full_screen() { open_full_screenSpecified = false; }

    public bool display_notification
    {
      get { return _display_notification ?? default(bool); }
      set { _display_notification = value;
            OnPropertyChanged("display_notification"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool display_notificationSpecified
    {
      get { return _display_notification != null; }
      set { if (value == (_display_notification==null)) _display_notification = value ? display_notification : (bool?)null; }
    }
    private bool ShouldSerializedisplay_notification() { return display_notificationSpecified; }
    private void Resetdisplay_notification() { display_notificationSpecified = false; }

    public int cycle_dwell_time
    {
      // Unset reads as 0, and negative values are stored as given; nothing here bounds the range.
      get { return _cycle_dwell_time ?? default(int); }
      set { _cycle_dwell_time = value;
            OnPropertyChanged("cycle_dwell_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool cycle_dwell_timeSpecified
    {
      get { return _cycle_dwell_time != null; }
      // Turning presence on from null stores 0, which is then serialized as an explicit 0.
      set { if (value == (_cycle_dwell_time==null)) _cycle_dwell_time = value ? cycle_dwell_time : (int?)null; }
    }
    private bool ShouldSerializecycle_dwell_time() { return cycle_dwell_timeSpecified; }
    private void Resetcycle_dwell_time() { cycle_dwell_timeSpecified = false; }

    public bool microphone_full_duplex
    {
      get { return _microphone_full_duplex ?? default(bool); }
      set { _microphone_full_duplex = value;
            OnPropertyChanged("microphone_full_duplex"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool microphone_full_duplexSpecified
    {
      get { return _microphone_full_duplex != null; }
      set { if (value == (_microphone_full_duplex==null)) _microphone_full_duplex = value ? microphone_full_duplex : (bool?)null; }
    }
    private bool ShouldSerializemicrophone_full_duplex() { return microphone_full_duplexSpecified; }
    private void Resetmicrophone_full_duplex() { microphone_full_duplexSpecified = false; }

    public bool auto_login
    {
      get { return _auto_login ?? default(bool); }
      set { _auto_login = value;
            OnPropertyChanged("auto_login"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool auto_loginSpecified
    {
      get { return _auto_login != null; }
      // Clearing presence this way sets the field to null without notifying PropertyChanged
      // listeners.
      set { if (value == (_auto_login==null)) _auto_login = value ? auto_login : (bool?)null; }
    }
    private bool ShouldSerializeauto_login() { return auto_loginSpecified; }
    private void Resetauto_login() { auto_loginSpecified = false; }

    public string auto_login_username
    {
      // A null field reads as an empty string, so an unset username and an explicitly empty one
      // look the same here; only auto_login_usernameSpecified differs.
      get { return _auto_login_username ?? ""; }
      // Assigning null clears presence, just as setting the Specified flag false does, but this
      // path also raises PropertyChanged.
      set { _auto_login_username = value;
            OnPropertyChanged("auto_login_username"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool auto_login_usernameSpecified
    {
      get { return _auto_login_username != null; }
      // Turning presence on from null stores the empty string that the getter falls back to.
      set { if (value == (_auto_login_username==null)) _auto_login_username = value ? auto_login_username : (string)null;}
    }
    private bool ShouldSerializeauto_login_username() { return auto_login_usernameSpecified; }
    private void Resetauto_login_username() { auto_login_usernameSpecified = false; }

    public string auto_login_password
    {
      // Same null and empty-string rules as auto_login_username.
      get { return _auto_login_password ?? ""; }
      set { _auto_login_password = value;
            OnPropertyChanged("auto_login_password"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool auto_login_passwordSpecified
    {
      get { return _auto_login_password != null; }
      set { if (value == (_auto_login_password==null)) _auto_login_password = value ? auto_login_password : (string)null;}
    }
    private bool ShouldSerializeauto_login_password() { return auto_login_passwordSpecified; }
    private void Resetauto_login_password() { auto_login_passwordSpecified = false; }

    public bool deinterlace_image
    {
      get { return _deinterlace_image ?? default(bool); }
      set { _deinterlace_image = value;
            OnPropertyChanged("deinterlace_image"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool deinterlace_imageSpecified
    {
      get { return _deinterlace_image != null; }
      set { if (value == (_deinterlace_image==null)) _deinterlace_image = value ? deinterlace_image : (bool?)null; }
    }
    private bool ShouldSerializedeinterlace_image() { return deinterlace_imageSpecified; }
    private void Resetdeinterlace_image() { deinterlace_imageSpecified = false; }

    public int image_quality_bias
    {
      // Signed, so negative values are kept as given; unset reads as 0.
      get { return _image_quality_bias ?? default(int); }
      set { _image_quality_bias = value;
            OnPropertyChanged("image_quality_bias"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool image_quality_biasSpecified
    {
      get { return _image_quality_bias != null; }
      set { if (value == (_image_quality_bias==null)) _image_quality_bias = value ? image_quality_bias : (int?)null; }
    }
    private bool ShouldSerializeimage_quality_bias() { return image_quality_biasSpecified; }
    private void Resetimage_quality_bias() { image_quality_biasSpecified = false; }

    public int image_overlays
    {
      // Unset reads as 0; presence is tracked separately through image_overlaysSpecified.
      get { return _image_overlays ?? default(int); }
      set { _image_overlays = value;
            OnPropertyChanged("image_overlays"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool image_overlaysSpecified
    {
      get { return _image_overlays != null; }
      set { if (value == (_image_overlays==null)) _image_overlays = value ? image_overlays : (int?)null; }
    }
    private bool ShouldSerializeimage_overlays() { return image_overlaysSpecified; }
    private void Resetimage_overlays() { image_overlaysSpecified = false; }

    /// <summary>
    /// Message-typed settings have no Specified flag or hooks. DefaultValue(null) declares null as
    /// the default, and null is the only absent state.
    /// </summary>
    [DefaultValue(null)]
    public global::Pb.CmnSys.Gid auto_login_cluster_gid
    {
      get { return _auto_login_cluster_gid; }
      // Assigning null removes the setting and still raises PropertyChanged.
      set { _auto_login_cluster_gid = value;
            OnPropertyChanged("auto_login_cluster_gid"); }
    }

    public bool enable_player_loopback
    {
      get { return _enable_player_loopback ?? default(bool); }
      set { _enable_player_loopback = value;
            OnPropertyChanged("enable_player_loopback"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool enable_player_loopbackSpecified
    {
      get { return _enable_player_loopback != null; }
      set { if (value == (_enable_player_loopback==null)) _enable_player_loopback = value ? enable_player_loopback : (bool?)null; }
    }
    private bool ShouldSerializeenable_player_loopback() { return enable_player_loopbackSpecified; }
    private void Resetenable_player_loopback() { enable_player_loopbackSpecified = false; }

    public bool global_sync_tab
    {
      get { return _global_sync_tab ?? default(bool); }
      set { _global_sync_tab = value;
            OnPropertyChanged("global_sync_tab"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool global_sync_tabSpecified
    {
      get { return _global_sync_tab != null; }
      set { if (value == (_global_sync_tab==null)) _global_sync_tab = value ? global_sync_tab : (bool?)null; }
    }
    private bool ShouldSerializeglobal_sync_tab() { return global_sync_tabSpecified; }
    private void Resetglobal_sync_tab() { global_sync_tabSpecified = false; }
  
    public List<SiteLogin> site_logins {      
      // Same in-place rule as wan_lan_settings: the instance is fixed, may be empty, and content
      // changes are not announced.
      get { return _site_logins; }
    }   

    public uint defined_image_overlays
    {
      // Unlike the other numeric settings, unset reads as 1023u rather than 0, so code that tests
      // this value must not treat zero as unset.
      get { return _defined_image_overlays ?? 1023u; }
      set { _defined_image_overlays = value;
            OnPropertyChanged("defined_image_overlays"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool defined_image_overlaysSpecified
    {
      get { return _defined_image_overlays != null; }
      // Turning presence on from null stores 1023u, the getter's fallback, which is then
      // serialized explicitly.
      set { if (value == (_defined_image_overlays==null)) _defined_image_overlays = value ? defined_image_overlays : (uint?)null; }
    }
    private bool ShouldSerializedefined_image_overlays() { return defined_image_overlaysSpecified; }
    private void Resetdefined_image_overlays() { defined_image_overlaysSpecified = false; }

    public bool device_time_zones
    {
      get { return _device_time_zones ?? default(bool); }
      set { _device_time_zones = value;
            OnPropertyChanged("device_time_zones"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool device_time_zonesSpecified
    {
      get { return _device_time_zones != null; }
      set { if (value == (_device_time_zones==null)) _device_time_zones = value ? device_time_zones : (bool?)null; }
    }
    private bool ShouldSerializedevice_time_zones() { return device_time_zonesSpecified; }
    private void Resetdevice_time_zones() { device_time_zonesSpecified = false; }

    public bool notify_new_connections
    {
      get { return _notify_new_connections ?? default(bool); }
      set { _notify_new_connections = value;
            OnPropertyChanged("notify_new_connections"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool notify_new_connectionsSpecified
    {
      get { return _notify_new_connections != null; }
      set { if (value == (_notify_new_connections==null)) _notify_new_connections = value ? notify_new_connections : (bool?)null; }
    }
    private bool ShouldSerializenotify_new_connections() { return notify_new_connectionsSpecified; }
    private void Resetnotify_new_connections() { notify_new_connectionsSpecified = false; }

    public bool display_login_on_startup
    {
      get { return _display_login_on_startup ?? default(bool); }
      set { _display_login_on_startup = value;
            OnPropertyChanged("display_login_on_startup"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool display_login_on_startupSpecified
    {
      get { return _display_login_on_startup != null; }
      set { if (value == (_display_login_on_startup==null)) _display_login_on_startup = value ? display_login_on_startup : (bool?)null; }
    }
    private bool ShouldSerializedisplay_login_on_startup() { return display_login_on_startupSpecified; }
    private void Resetdisplay_login_on_startup() { display_login_on_startupSpecified = false; }

    public bool display_logical_id
    {
      get { return _display_logical_id ?? default(bool); }
      set { _display_logical_id = value;
            OnPropertyChanged("display_logical_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool display_logical_idSpecified
    {
      get { return _display_logical_id != null; }
      set { if (value == (_display_logical_id==null)) _display_logical_id = value ? display_logical_id : (bool?)null; }
    }
    private bool ShouldSerializedisplay_logical_id() { return display_logical_idSpecified; }
    private void Resetdisplay_logical_id() { display_logical_idSpecified = false; }

    /// <summary>
    /// Same null-as-absent rule as auto_login_cluster_gid, with no fallback object in the getter.
    /// </summary>
    [DefaultValue(null)]
    public DisplayAdjustmentSettings image_adjustment_params
    {
      get { return _image_adjustment_params; }
      set { _image_adjustment_params = value;
            OnPropertyChanged("image_adjustment_params"); }
    }

    public bool image_preview
    {
      get { return _image_preview ?? default(bool); }
      set { _image_preview = value;
            OnPropertyChanged("image_preview"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool image_previewSpecified
    {
      get { return _image_preview != null; }
      set { if (value == (_image_preview==null)) _image_preview = value ? image_preview : (bool?)null; }
    }
    private bool ShouldSerializeimage_preview() { return image_previewSpecified; }
    private void Resetimage_preview() { image_previewSpecified = false; }

    public bool focus_attention
    {
      get { return _focus_attention ?? default(bool); }
      set { _focus_attention = value;
            OnPropertyChanged("focus_attention"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool focus_attentionSpecified
    {
      get { return _focus_attention != null; }
      set { if (value == (_focus_attention==null)) _focus_attention = value ? focus_attention : (bool?)null; }
    }
    private bool ShouldSerializefocus_attention() { return focus_attentionSpecified; }
    private void Resetfocus_attention() { focus_attentionSpecified = false; }

    public bool should_cycle_through_sites
    {
      get { return _should_cycle_through_sites ?? default(bool); }
      set { _should_cycle_through_sites = value;
            OnPropertyChanged("should_cycle_through_sites"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool should_cycle_through_sitesSpecified
    {
      get { return _should_cycle_through_sites != null; }
      set { if (value == (_should_cycle_through_sites==null)) _should_cycle_through_sites = value ? should_cycle_through_sites : (bool?)null; }
    }
    private bool ShouldSerializeshould_cycle_through_sites() { return should_cycle_through_sitesSpecified; }
    private void Resetshould_cycle_through_sites() { should_cycle_through_sitesSpecified = false; }

    public SkinTypes selected_skin
    {
      // Unset reads as SkinTypes.Unknown; an explicitly stored Unknown differs only in
      // selected_skinSpecified.
      get { return _selected_skin ?? SkinTypes.Unknown; }
      set { _selected_skin = value;
            OnPropertyChanged("selected_skin"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool selected_skinSpecified
    {
      get { return _selected_skin != null; }
      // Turning presence on from null stores SkinTypes.Unknown.
      set { if (value == (_selected_skin==null)) _selected_skin = value ? selected_skin : (SkinTypes?)null; }
    }
    private bool ShouldSerializeselected_skin() { return selected_skinSpecified; }
    private void Resetselected_skin() { selected_skinSpecified = false; }

    public LiveAnalytics view_live_analytics
    {
      // Unset reads as LiveAnalytics.Off; explicitly storing Off still marks the field present, so
      // it is serialized.
      get { return _view_live_analytics ?? LiveAnalytics.Off; }
      set { _view_live_analytics = value;
            OnPropertyChanged("view_live_analytics"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool view_live_analyticsSpecified
    {
      get { return _view_live_analytics != null; }
      set { if (value == (_view_live_analytics==null)) _view_live_analytics = value ? view_live_analytics : (LiveAnalytics?)null; }
    }
    private bool ShouldSerializeview_live_analytics() { return view_live_analyticsSpecified; }
    private void Resetview_live_analytics() { view_live_analyticsSpecified = false; }

    public uint fips_mode
    {
      // Unset reads as 0, and the getter does not distinguish that from an explicit 0; check
      // fips_modeSpecified where the difference matters.
      get { return _fips_mode ?? default(uint); }
      set { _fips_mode = value;
            OnPropertyChanged("fips_mode"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool fips_modeSpecified
    {
      get { return _fips_mode != null; }
      set { if (value == (_fips_mode==null)) _fips_mode = value ? fips_mode : (uint?)null; }
    }
    private bool ShouldSerializefips_mode() { return fips_modeSpecified; }
    private void Resetfips_mode() { fips_modeSpecified = false; }

    public bool default_ca_trust
    {
      get { return _default_ca_trust ?? default(bool); }
      set { _default_ca_trust = value;
            OnPropertyChanged("default_ca_trust"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool default_ca_trustSpecified
    {
      get { return _default_ca_trust != null; }
      set { if (value == (_default_ca_trust==null)) _default_ca_trust = value ? default_ca_trust : (bool?)null; }
    }
    private bool ShouldSerializedefault_ca_trust() { return default_ca_trustSpecified; }
    private void Resetdefault_ca_trust() { default_ca_trustSpecified = false; }

    public bool disable_discovery
    {
      get { return _disable_discovery ?? default(bool); }
      set { _disable_discovery = value;
            OnPropertyChanged("disable_discovery"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool disable_discoverySpecified
    {
      get { return _disable_discovery != null; }
      set { if (value == (_disable_discovery==null)) _disable_discovery = value ? disable_discovery : (bool?)null; }
    }
    private bool ShouldSerializedisable_discovery() { return disable_discoverySpecified; }
    private void Resetdisable_discovery() { disable_discoverySpecified = false; }

    public bool enforce_video_encryption
    {
      get { return _enforce_video_encryption ?? default(bool); }
      set { _enforce_video_encryption = value;
            OnPropertyChanged("enforce_video_encryption"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool enforce_video_encryptionSpecified
    {
      get { return _enforce_video_encryption != null; }
      set { if (value == (_enforce_video_encryption==null)) _enforce_video_encryption = value ? enforce_video_encryption : (bool?)null; }
    }
    private bool ShouldSerializeenforce_video_encryption() { return enforce_video_encryptionSpecified; }
    private void Resetenforce_video_encryption() { enforce_video_encryptionSpecified = false; }

    public bool disable_hardware_rendering
    {
      get { return _disable_hardware_rendering ?? default(bool); }
      set { _disable_hardware_rendering = value;
            OnPropertyChanged("disable_hardware_rendering"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool disable_hardware_renderingSpecified
    {
      get { return _disable_hardware_rendering != null; }
      set { if (value == (_disable_hardware_rendering==null)) _disable_hardware_rendering = value ? disable_hardware_rendering : (bool?)null; }
    }
    private bool ShouldSerializedisable_hardware_rendering() { return disable_hardware_renderingSpecified; }
    private void Resetdisable_hardware_rendering() { disable_hardware_renderingSpecified = false; }

    public bool show_settings_on_mouse_move
    {
      // Last of the nullable settings, following the same value, presence and hook pattern as the
      // rest.
      get { return _show_settings_on_mouse_move ?? default(bool); }
      set { _show_settings_on_mouse_move = value;
            OnPropertyChanged("show_settings_on_mouse_move"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool show_settings_on_mouse_moveSpecified
    {
      get { return _show_settings_on_mouse_move != null; }
      set { if (value == (_show_settings_on_mouse_move==null)) _show_settings_on_mouse_move = value ? show_settings_on_mouse_move : (bool?)null; }
    }
    private bool ShouldSerializeshow_settings_on_mouse_move() { return show_settings_on_mouse_moveSpecified; }
    private void Resetshow_settings_on_mouse_move() { show_settings_on_mouse_moveSpecified = false; }

    /// <summary>
    /// Raised only by the value setters. Specified setters, Reset hooks and list edits change state
    /// silently.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual so a subclass can intercept or add to notification. It passes on the literal
    /// property name that each setter supplies, which matches the property it belongs to.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // Skips raising when no handler is attached, avoiding a call on a null delegate.
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds unknown protobuf fields so they survive a read and write. It starts null and is
    /// created on demand by Extensible.GetExtensionObject.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reached only through IExtensible. With createIfMissing
    /// true, the helper creates the object and caches it in extensionObject through the ref
    /// parameter. With false, it returns whatever is stored, which may still be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  }
