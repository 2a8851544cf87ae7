// The applet's own classes, declared as the code addresses them: native structs at the 32-bit offsets the code uses; fields are in the Types.*.cs files beside it.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActContDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActDBInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActTreeCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActionCombo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActionData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActionPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActionRecord { internal unsafe partial struct diff_t { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActiveScanner {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActiveScannerBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AdapterBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AdapterData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AdapterInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ApiConnectBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ApiDisconnect {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ApiStateChange {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AppParam {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AutoSignalCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AutoStatusGraphCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AvailNetArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct BitmapInfoTool {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CAutoCompletionComboBox {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CAvailNet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CBaseDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CBasePing {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CByteArrayFile {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CCXDiagsMainDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CCXDiagsProcData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CCXDiagsWaitDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CCXOutputDialog {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CDiagsPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CGenericListDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CImageComboBox {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CImageListBox {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CInfoPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CIpAddrEditDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CLogoCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CMOptions {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CMProfWizardSheet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CMWizardSheet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CNetDisplayList { internal unsafe partial struct CNetData { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CQuickList { internal unsafe partial struct CHeaderRightClick { } internal unsafe partial struct CListHitInfo { } internal unsafe partial struct CListItemData { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CRuleCounter {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CRuleCounterDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CSSIDEditDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CScriptListDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CSimpleEditDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CStatusPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CStrEncList {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CTabCtrlWithDisable {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWlNet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWlanBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWlanCurrentConnection {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWlanGetProfile {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWlanGetProfileList {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWlanIHVControl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWlanRegisterNotification {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CWndToolTip {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ChannelScanner {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ChannelScannerBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ChooseEditProfilePage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ChooseProfilePage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ChooseProfilePageBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ChooseRemoveProfilePage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CiscoVpn {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ColSpecAdv {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CommitNewProfilePage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ConnMgmtDataBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ConnMgmtPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ConnRuleInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ConnectivityDiagsProcData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ContDBInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ContDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ContTreeCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ContainerCombo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ContainerMainDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ControlPanelApp {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CreateMappingsDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CreateNewProfilePage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct CreateSharesDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct DPTDisplayListCtrl { internal unsafe partial struct ColumnSpec { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct DPTListPruner {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct DPTNode {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct DScanSsid {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct DiagsProcData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct DiagsProcDataBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct DptNodeArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct EapQuery {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct FFListCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HardwareDiagsProcData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HeaderCtrlEx { internal unsafe partial struct ItemData { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HotspotActDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct Http {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct HttpInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct IAdapterObject_token {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct IEDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct IEDlgModeless {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct IEEnumerator {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct IServerAppObject_token {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct IconInfoTool {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct InfoData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct InfoDataBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct InfoTool {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct InfoToolTipCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct InfoToolsManager {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct IntrinsicActDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct KeyInputDlg { internal unsafe partial struct _tKeyInEditGroup { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct MapDriveActDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct MapDriveActionPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct MapDriveData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct MapDriveInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct MapDriveMgr { internal unsafe partial struct tagLAUNCH_MAP_THREAD_INFO { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct NetworkStatusDataBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct NewRuleDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct OtherVpn {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct PptpVpn {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct PrintMgr {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct PrinterActDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct PrinterActionPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct PrinterInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ProfTreeCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ProfWizardStartUpPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ProfileActionListBox {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ProfileWizardBtn {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ProfilesDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct PropTab {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct PushMenuBtn {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct Registry {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct RemoteEventHandler_token {}
internal unsafe partial class RevInformation {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SMNetDisplayList {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SMStatus {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SUPPLICANT_INFO_t {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ScriptActDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ScriptActionPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct Session {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ShareActDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ShareActionPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ShareData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SignalCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteMonCtlrBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteMonCtxMenuBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteMonData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteMonPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteMonRes {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteMonStatusBar {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteMonViewSelector { internal unsafe partial struct _tViewItemData { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteNet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteNetListPruner {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SortableHeaderCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StartUpPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StartUpPageBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StatisticsData {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StatisticsDataBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StatisticsPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StatusGraphCtrl {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StringVectorPair {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SvcStateEvent {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ToolTipsManager {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct UserApplet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct UserSheet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct VPNActionPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct VPNInfo {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct Vpn {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct VpnActDlg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct VpnEnums {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct VpnMgr {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WLHelp {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WizardPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WizardSheet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WlAdapterBase {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WlApplet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WlControlPanelApp {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WlDialog {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WlMenuBar {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WlNetArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WlPropPage {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WlPropSheet {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StatusGraphHistoryArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ColumnSpecArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct RevInformationGcroot {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct UIntArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct NetDataArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ColSpecAdvArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct SiteNetArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ayq {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct bcm_tlv {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct IntArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ccx_ssidl_ie {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ConnRuleList {}
internal unsafe partial class d { internal unsafe partial struct am { } internal unsafe partial struct an { } internal unsafe partial struct ap { } internal unsafe partial struct aq { } internal unsafe partial struct at { } internal unsafe partial struct au { } internal unsafe partial struct aw { } internal unsafe partial struct bct { } internal unsafe partial struct be { } internal unsafe partial struct bf { } internal unsafe partial struct bg { } internal unsafe partial struct bh { } internal unsafe partial struct bi { } internal unsafe partial struct bj { } internal unsafe partial struct bk { } internal unsafe partial struct bl { } internal unsafe partial struct bm { } internal unsafe partial struct bn { } internal unsafe partial struct bo { } internal unsafe partial struct bp { } internal unsafe partial struct ckr { } internal unsafe partial struct ejp { } internal unsafe partial struct emv { } internal unsafe partial struct erw { } internal unsafe partial struct gur { } internal unsafe partial struct gzf { } internal unsafe partial struct gzg { } internal unsafe partial struct gzh { } internal unsafe partial struct hav { } internal unsafe partial struct haw { } internal unsafe partial struct hax { } internal unsafe partial struct hay { } internal unsafe partial struct haz { } internal unsafe partial struct hba { } internal unsafe partial struct hbb { } internal unsafe partial struct hbc { } internal unsafe partial struct hbd { } internal unsafe partial struct hbe { } internal unsafe partial struct hbf { } internal unsafe partial struct hbg { } internal unsafe partial struct hbh { } internal unsafe partial struct hbi { } internal unsafe partial struct hbj { } internal unsafe partial struct hbk { } internal unsafe partial struct hbl { } internal unsafe partial struct hbm { } internal unsafe partial struct wu { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct dau {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ParentAttributeList {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActionAttributeList {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct epg {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StringPtrList {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct AdapterParamMap {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct WCharList { internal unsafe partial struct CNode { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct RuntimeClassArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ActionRecordDiffArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct MapDriveInfoMap {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ipc_channel_token {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct StringArray {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct vpn_compress_t {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct vpn_crypto_t {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct vpn_hash_t {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct vpn_ip_addr_t {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct vpn_nat_mode_t {}
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct MapDriveDataList { internal unsafe partial struct CNode { } }
[StructLayout(LayoutKind.Explicit)]
internal unsafe partial struct ShareDataList { internal unsafe partial struct CNode { } }
