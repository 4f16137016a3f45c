/*
 * Defines the numeric message vocabulary for a Bluetooth-style stack: a sequential event
 * enumeration and a static table of message codes for layers such as PH, HCI, L2C, SECMAN and
 * GATT. The enum numbers API events by position, starting at 1, so each value depends only on
 * member order. Each message code is the sum of three parts: a layer base in the high byte, a
 * primitive number in the low six bits, and a direction (request, confirmation, indication or
 * response) in the top two bits of the low byte. Everything here is a compile-time constant, and
 * nothing holds state.
 */
namespace RalveTor
{
    /// <summary>
    /// Event identifiers numbered by declaration order. Only the first member has an explicit
    /// value, so each later member is one more than the one before it, giving 1 through 124 for the
    /// 124 members. Inserting, removing or reordering a member renumbers everything after it. That
    /// changes any value stored or exchanged as an integer. The backing type is stated as int, so
    /// casts to and from int are exact.
    /// </summary>
    public enum ApiMsgDef : int
    {
        /// <summary>
        /// Starting at 1 keeps 0 out of the enum, so default(ApiMsgDef), which is 0, matches no
        /// named member.
        /// </summary>
        BlueApi_EventConnectMDLReq=1,
        BlueApi_EventConnectMDLRsp,
        BlueApi_EventDisconnectMDLReq,
        BlueApi_EventDisconnectMDLRsp,
        BlueApi_EventDisconnectMDLInd,
        BlueApi_EventDisconnectMDLConf,
        BlueApi_EventCreateMDLInd,
        BlueApi_EventCreateMDLConf,
        /// <summary>
        /// Members need not come in request/response or indication/confirmation pairs. This run of
        /// single info events shifts every later value: RegisterReq lands on 13 and
        /// GATTServiceRegisterReq lands on 27.
        /// </summary>
        BlueApi_EventConnectMDLInfo,	
        BlueApi_EventDeleteMDLInfo,		
        BlueApi_EventMCLStatusInfo,		
        BlueApi_EventACLStatusInfo,		
        BlueApi_EventRegisterReq,	
        BlueApi_EventRegisterRsp,
        BlueApi_EventReleaseReq,  
        BlueApi_EventReleaseRsp,  
        BlueApi_EventActInfo,
        BlueApi_EventInternalEventInfo,
        BlueApi_EventDeviceConfigSetReq,			
        BlueApi_EventDeviceConfigSetRsp,
        BlueApi_EventDeviceConfigAppearanceGetReq,            
        BlueApi_EventDeviceConfigAppearanceGetRsp,
        BlueApi_EventDeviceConfigPerPrefConnParamGetReq,      
        BlueApi_EventDeviceConfigPerPrefConnParamGetRsp,
        BlueApi_EventDeviceConfigDeviceNameGetReq,            
        BlueApi_EventDeviceConfigDeviceNameGetRsp,
        BlueApi_EventGATTServiceRegisterReq,				
        BlueApi_EventGATTServiceRegisterRsp,
        BlueApi_EventGATTAttributeUpdateReq,					
        BlueApi_EventGATTAttributeUpdateRsp,
        BlueApi_EventGATTAttributeUpdateStatusInd,            
        BlueApi_EventGATTAttributeUpdateStatusConf,
        BlueApi_EventGATTAttributeReadInd,                     
        BlueApi_EventGATTAttributeReadConf,
        BlueApi_EventGATTAttributeWriteInd,                   
        BlueApi_EventGATTAttributeWriteConf,
        BlueApi_EventGATTAttributePrepareWriteInd,            
        BlueApi_EventGATTAttributePrepareWriteConf,
        BlueApi_EventGATTAttributeExecuteWriteInd,            
        BlueApi_EventGATTAttributeExecuteWriteConf,
        BlueApi_EventGATTAttributeWriteCommandInfo,           
        BlueApi_EventGATTCCCDInfo,
        BlueApi_EventGATTDiscoveryReq,                        
        BlueApi_EventGATTDiscoveryRsp,
        BlueApi_EventGATTDiscoveryInd,                        
        BlueApi_EventGATTDiscoveryConf,
        BlueApi_EventGATTAttributeReadReq,                    
        BlueApi_EventGATTAttributeReadRsp,
        BlueApi_EventGATTAttributeReadMultipleReq,            
        BlueApi_EventGATTAttributeReadMultipleRsp,
        BlueApi_EventGATTAttributeWriteReq,                  
        BlueApi_EventGATTAttributeWriteRsp,
        BlueApi_EventGATTAttributePrepareWriteReq,           
        BlueApi_EventGATTAttributePrepareWriteRsp,
        BlueApi_EventGATTAttributeExecuteWriteReq,            
        BlueApi_EventGATTAttributeExecuteWriteRsp,
        BlueApi_EventGATTAttributeInd,                       
        BlueApi_EventGATTAttributeConf,
        BlueApi_EventGATTAttributeNotificationInfo,           
        BlueApi_EventGATTSecurityReq,
        BlueApi_EventGATTSecurityRsp,                         
        BlueApi_EventGATTServerStoreInd,
        BlueApi_EventGATTServerStoreConf,                     
        BlueApi_EventGATTMtuSizeInfo,
        BlueApi_EventPairableModeSetReq,                      
        BlueApi_EventPairableModeSetRsp,
        BlueApi_EventUserPasskeyReqInd,                       
        BlueApi_EventUserPasskeyReqConf,
        BlueApi_EventUserPasskeyReqReplyReq,                  
        BlueApi_EventUserPasskeyReqReplyRsp,
        BlueApi_EventUserPasskeyNotificationInfo,             
        BlueApi_EventRemoteOOBDataReqInd,
        BlueApi_EventRemoteOOBDataReqConf,                    
        BlueApi_EventAuthResultInd,
        BlueApi_EventAuthResultConf,                          
        BlueApi_EventAuthResultRequestInd,
        BlueApi_EventAuthResultRequestConf,                   
        BlueApi_EventLEAdvertiseReq,
        BlueApi_EventLEAdvertiseRsp,                          
        BlueApi_EventLEAdvertiseParameterSetReq,
        BlueApi_EventLEAdvertiseParameterSetRsp,              
        BlueApi_EventLEAdvertiseDataSetReq,
        BlueApi_EventLEAdvertiseDataSetRsp,                   
        BlueApi_EventLEScanReq,
        BlueApi_EventLEScanRsp,                               
        BlueApi_EventLEScanInfo,
        BlueApi_EventLEModifyWhitelistReq,                    
        BlueApi_EventLEModifyWhitelistRsp,
        BlueApi_EventLEConnectionUpdateReq,                   
        BlueApi_EventLEConnectionUpdateRsp,
        BlueApi_EventLEConnectionUpdateInd,                   
        BlueApi_EventLEConnectionUpdateConf,
        BlueApi_EventLEConnectionParameterInfo,               
        BlueApi_EventLEPrivacyModeReq,
        BlueApi_EventLEPrivacyModeRsp,                        
        BlueApi_EventCreateLEDataChannelReq,
        BlueApi_EventCreateLEDataChannelRsp,                  
        BlueApi_EventCreateLEDataChannelInd,
        BlueApi_EventCreateLEDataChannelConf,                 
        BlueApi_EventDisconnectLEDataChannelReq,
        BlueApi_EventDisconnectLEDataChannelRsp,              
        BlueApi_EventDisconnectLEDataChannelInd,
        BlueApi_EventDisconnectLEDataChannelConf,             
        BlueApi_EventSendLEFlowControlCreditReq,
        BlueApi_EventSendLEFlowControlCreditRsp,              
        BlueApi_EventLEDataReq,
        BlueApi_EventLEDataRsp,                               
        BlueApi_EventLEDataInd,
        BlueApi_EventLEDataConf,                              
        BlueApi_EventLEDataChannelParameterInfo,
        BlueApi_EventLEDataChannelCreditsAlertInfo,           
        BlueApi_EventLEDataChannelDeleteInfo,
        BlueApi_EventLEPsmSecuritySetReq,                     
        BlueApi_EventLEPsmSecuritySetRsp,
        BlueApi_EventVendorSetVoiceParaReq,                   
        BlueApi_EventVendorSetVoiceParaRsp,
        BlueApi_EventVendorSetBleTxPowerReq,                  
        BlueApi_EventVendorSetBleTxPowerRsp,
        BlueApi_EventSetRandomAddressReq,                     
        BlueApi_EventSetRandomAddressRsp,
        BlueApi_EventSetDataLengthReq,
        BlueApi_EventSetDataLengthRsp,
        BlueApi_EventDataLengthChangeInfo,
        /// <summary>
        /// This is the last member, with value 124, and every other member is smaller. It stays the
        /// upper end of the range only while new members are added before it.
        /// </summary>
        BlueApi_EventIdle
    }

    /// <summary>
    /// Static holder for integer constants. Because they are const, each value is copied into any
    /// calling assembly at compile time, so changing one means rebuilding those callers. Several
    /// names share the same number, so names here are not unique keys.
    /// </summary>
    public static class MsgDef
    {
        /// <summary>
        /// Whitelist opcode selectors, numbered from 0. Unlike the advertise opcodes below, 0 is an
        /// assigned value here.
        /// </summary>
        public const int GATT_LE_MODIFY_WHITELIST_OPCODE_CLEAR = 0;
        public const int GATT_LE_MODIFY_WHITELIST_OPCODE_ADD = 1;
        public const int GATT_LE_MODIFY_WHITELIST_OPCODE_REMOVE = 2;

        /// <summary>
        /// Remote address type values are plain numbers with no layer base added. Only 0, 2, 3, 4
        /// and 10 are assigned.
        /// </summary>
        public const int blueAPI_RemoteBDTypeClassic = 0;
        public const int blueAPI_RemoteBDTypeLEPublic = 2;
        public const int blueAPI_RemoteBDTypeLERandom = 3;
        public const int blueAPI_RemoteBDTypeAny = 4;
        /// <summary>
        /// Written as a sum, this folds at compile time to 10, which keeps it clear of the other
        /// address types 0, 2, 3 and 4.
        /// </summary>
        public const int blueAPI_RemoteBDTypeLEResolved = (3 + 7);

        /// <summary>
        /// Advertise opcodes run from 1 to 6, so 0 matches none of them.
        /// </summary>
        public const int GATT_LE_ADVERTISE_OPCODE_AD_PARAMETER = 1;
        public const int GATT_LE_ADVERTISE_OPCODE_AD_DATA = 2;
        public const int GATT_LE_ADVERTISE_OPCODE_SC_RSP = 3;
        public const int GATT_LE_ADVERTISE_OPCODE_AD_ENABLE = 4;
        public const int GATT_LE_ADVERTISE_OPCODE_AD_DISABLE = 5;
        public const int GATT_LE_ADVERTISE_OPCODE_AD_DIRECTED = 6;
            
        /// <summary>
        /// Each layer base has a zero low byte, so adding a primitive and a direction never alters
        /// the base. The high byte of a composed code therefore identifies the layer, for example
        /// 0x8A for GATT and 0x72 for L2C.
        /// </summary>
        public const int PH_TYPE               = 0x0100;
        public const int BF_TYPE               = 0x7000;
        public const int HCI_TYPE              = 0x7100;
        public const int L2C_TYPE              = 0x7200;
        public const int SEC_TYPE              = 0x7600;
        public const int BT_TYPE               = 0x8000;
        public const int SECMAN_TYPE           = 0x8800;
        public const int BLE_TYPE              = 0x8900;
        public const int GATT_TYPE             = 0x8A00;

        /// <summary>
        /// The direction occupies the top two bits of the low byte, and every primitive stays at or
        /// below 0x3F, so the addition behaves like a bitwise OR. Masking with 0xC0 recovers the
        /// direction and masking with 0x3F recovers the primitive.
        /// </summary>
        public const int REQUEST        =  0x00;   // REQ == 0x0X
        public const int CONFIRMATION   =  0x40;   // CONF == 0x4X
        public const int INDICATION     =  0x80;   // IND == 0x8X
        public const int RESPONSE       =  0xC0;   // RESP == 0xCX

        /// <summary>
        /// Every primitive is at most 0x3F, which keeps it out of the direction bits. A primitive
        /// above 0x3F would carry into them. Some values, such as 0x10 and 0x16 to 0x19, are
        /// skipped.
        /// </summary>
        public const int BM_CONNECT         = 0x01 ;
        public const int BM_DISCONNECT      = 0x02 ;
        public const int BM_DATA            = 0x03 ;
        public const int BM_UDATA           = 0x04 ;
        public const int BM_RESET           = 0x05 ;
        public const int BM_INFO            = 0x06 ;
        public const int BM_FACILITY        = 0x07 ;
        public const int BM_ACTIVATE        = 0x08 ;
        public const int BM_DEACTIVATE      = 0x09 ;
        public const int BM_ACTIVATE_T90    = 0x0A ;
        public const int BM_LE_INFO         = 0x0B ;
        public const int BM_LE_DATA         = 0x0C ;
        public const int BM_LISTEN          = 0x0D ;
        public const int BM_QDATA           = 0x0E ;
        public const int BM_ERROR           = 0x0F ;
        public const int BM_REGISTER        = 0x11 ;
        public const int BM_RELEASE         = 0x12 ;
        public const int BM_CONFIGURATION   = 0x13 ;
        public const int BM_FLOW            = 0x14 ;
        public const int BM_AUTHENTICATION  = 0x15 ;
        public const int BM_NAME            = 0x1A ;//26
        public const int BM_SEARCH          = 0x1B ;
        public const int BM_ATTRIBUTE       = 0x1C ;
        public const int BM_VENDOR          = 0x1D ;
        public const int BM_VENDOR2         = 0x1E ;
        public const int BM_VENDOR3         = 0x1F ;
        public const int BM_GET_APPEAR      = 0x20 ;
        public const int BM_GET_PRE_PARAM   = 0x21 ;
        public const int BM_GET_LNAME       = 0x22 ;
        public const int BM_ENCRYPTION      = 0x25 ;
        public const int BM_EDATA           = 0x28 ;//40
        public const int BM_DATA_EVENT      = 0x29 ;
        public const int BM_BLUEAPI         = 0x38 ;
        public const int BM_DEVICE          = 0x3A ;

        /// <summary>
        /// These are three names for one primitive, 0x3D, so codes built from them under the same
        /// base are identical. For example, HCI_SSP_MESSAGE_REQ is 0x7100 + 0x3D = 0x713D.
        /// </summary>
        public const int BM_MESSAGE         = 0x3D ;
        public const int BM_SSP_MESSAGE     = 0x3D ;
        public const int BM_LE_MESSAGE      = 0x3D ;

        /// <summary>
        /// This is the highest primitive, 0x3F, the largest value that still fits below the
        /// direction bits.
        /// </summary>
        public const int BM_TRIGGER         = 0x3F ;
    	
        /// <summary>
        /// Worked example: BF_REGISTER_CONF is 0x7000 + 0x11 + 0x40 = 0x7051, and BF_MESSAGE_IND is
        /// 0x7000 + 0x03 + 0x80 = 0x7083.
        /// </summary>
        public const int BF_MESSAGE_REQ     = BF_TYPE+BM_DATA+REQUEST;
        public const int BF_MESSAGE_IND     = BF_TYPE+BM_DATA+INDICATION;
        public const int BF_REGISTER_REQ    = BF_TYPE+BM_REGISTER+REQUEST;
        public const int BF_REGISTER_CONF   = BF_TYPE+BM_REGISTER+CONFIRMATION;
        public const int BF_RELEASE_REQ     = BF_TYPE+BM_RELEASE+REQUEST;
        public const int BF_RELEASE_CONF    = BF_TYPE+BM_RELEASE+CONFIRMATION;
        /// <summary>
        /// Combines the BT base, the BM_BLUEAPI primitive and the indication direction: 0x8000 +
        /// 0x38 + 0x80 = 0x80B8.
        /// </summary>
        public const int BLUE_API_MSG    = BT_TYPE+BM_BLUEAPI+INDICATION;
    	
        /// <summary>
        /// PH codes sit on base 0x0100, giving PH_ACT_REQ = 0x0108 and PH_DEACT_CONF = 0x0149.
        /// Because REQUEST is 0, a request code is just base plus primitive.
        /// </summary>
        public const int PH_ACT_REQ         =  (PH_TYPE+BM_ACTIVATE     +REQUEST);
        public const int PH_DEACT_REQ       =  (PH_TYPE+BM_DEACTIVATE   +REQUEST);
        public const int PH_DEACT_CONF      =  (PH_TYPE+BM_DEACTIVATE   +CONFIRMATION);
        public const int PH_DATA_REQ        =  (PH_TYPE+BM_DATA         +REQUEST);
        /// <summary>
        /// The extended data request uses BM_EDATA, giving 0x0100 + 0x28 = 0x0128, distinct from
        /// PH_DATA_REQ at 0x0103.
        /// </summary>
        public const int PH_DATA_REQ_EXT    =  (PH_TYPE+BM_EDATA        +REQUEST);
        public const int PH_RESET_REQ       =  (PH_TYPE+BM_RESET        +REQUEST);

        public const int PH_ACT_IND         =  (PH_TYPE+BM_ACTIVATE     +INDICATION);
        public const int PH_DEACT_IND       =  (PH_TYPE+BM_DEACTIVATE   +INDICATION);
        public const int PH_DATA_IND        =  (PH_TYPE+BM_DATA         +INDICATION);
        public const int PH_DATA_CONF       =  (PH_TYPE+BM_DATA         +CONFIRMATION);
        public const int PH_RESET_CONF      =  (PH_TYPE+BM_RESET        +CONFIRMATION);

        public const int PH_CONFIGURATION_REQ = (PH_TYPE + BM_CONFIGURATION + REQUEST);
        public const int PH_ERROR_IND			=  (PH_TYPE+BM_ERROR			+INDICATION);

        /// <summary>
        /// Timer messages are plain numbers from 240 to 243 (0xF0 to 0xF3) with no layer base.
        /// Every base is 0x0100 or higher, so none of them can equal a composed code.
        /// </summary>
        public const int SET_TIMER     =  240;
        public const int RESET_TIMER   =  241;
        public const int RESTART_TIMER =  242;
        public const int TIMER_EXPIRED =  243;

        /// <summary>
        /// BTG connection codes sit on base 0x8000, for example BTG_CON_IND = 0x8081 and
        /// BTG_DISC_RESP = 0x80C2. The GATT_CON_* and GATT_DISC_* names further down reuse exactly
        /// these values.
        /// </summary>
        public const int BTG_CON_REQ		=  (BT_TYPE+BM_CONNECT+REQUEST);
        public const int BTG_CON_CONF		=  (BT_TYPE+BM_CONNECT+CONFIRMATION);
        public const int BTG_CON_IND		=  (BT_TYPE+BM_CONNECT+INDICATION);
        public const int BTG_CON_RESP		=  (BT_TYPE+BM_CONNECT+RESPONSE);
        public const int BTG_CON_ACT_IND	=  (BT_TYPE+BM_ACTIVATE+INDICATION);
        public const int BTG_DISC_REQ		=  (BT_TYPE+BM_DISCONNECT+REQUEST);
        public const int BTG_DISC_CONF		=  (BT_TYPE+BM_DISCONNECT+CONFIRMATION);
        public const int BTG_DISC_IND		=  (BT_TYPE+BM_DISCONNECT+INDICATION);
        public const int BTG_DISC_RESP		=  (BT_TYPE+BM_DISCONNECT+RESPONSE);
        public const int BTG_CONFIGURE_REQ	=  (BT_TYPE+BM_CONFIGURATION+REQUEST);
        public const int BTG_CONFIGURE_RESP =  (BT_TYPE+BM_CONFIGURATION+RESPONSE);

        /// <summary>
        /// Security manager codes sit on base 0x8800, for example SECMAN_AUTHENTICATION_IND =
        /// 0x8800 + 0x15 + 0x80 = 0x8895.
        /// </summary>
        public const int SECMAN_CONFIGURATION_REQ		=  (SECMAN_TYPE+BM_CONFIGURATION+REQUEST);
        public const int SECMAN_CONFIGURATION_CONF		=  (SECMAN_TYPE+BM_CONFIGURATION+CONFIRMATION);
        public const int SECMAN_CONFIGURATION_IND		=  (SECMAN_TYPE+BM_CONFIGURATION+INDICATION);
        public const int SECMAN_CONFIGURATION_RESP		=  (SECMAN_TYPE+BM_CONFIGURATION+RESPONSE);
        public const int SECMAN_AUTHENTICATION_REQ		=  (SECMAN_TYPE+BM_AUTHENTICATION+REQUEST);
        public const int SECMAN_AUTHENTICATION_CONF		=  (SECMAN_TYPE+BM_AUTHENTICATION+CONFIRMATION);
        public const int SECMAN_AUTHENTICATION_IND		=  (SECMAN_TYPE+BM_AUTHENTICATION+INDICATION);
        public const int SECMAN_AUTHENTICATION_RESP		=  (SECMAN_TYPE+BM_AUTHENTICATION+RESPONSE);
        /// <summary>
        /// Privacy mode reuses the BM_NAME primitive (0x1A), giving 0x881A and 0x885A.
        /// GATT_LE_SCAN_REQ uses the same primitive on a different base, at 0x8A1A.
        /// </summary>
        public const int SECMAN_PRIVACYMODE_REQ		    =  (SECMAN_TYPE+BM_NAME+REQUEST);
        public const int SECMAN_PRIVACYMODE_CONF		=  (SECMAN_TYPE+BM_NAME+CONFIRMATION);

        /// <summary>
        /// GATT codes sit on base 0x8A00, so service register request and confirmation are 0x8A11
        /// and 0x8A51.
        /// </summary>
        public const int GATT_SERVICE_REGISTER_REQ			    =  (GATT_TYPE+BM_REGISTER+REQUEST);
        public const int GATT_SERVICE_REGISTER_CONF			    =  (GATT_TYPE+BM_REGISTER+CONFIRMATION);
        public const int GATT_SERVICE_RELEASE_REQ			    =  (GATT_TYPE+BM_RELEASE+REQUEST);
        public const int GATT_SERVICE_RELEASE_CONF			    =  (GATT_TYPE+BM_RELEASE+CONFIRMATION);
            
        /// <summary>
        /// Attribute update uses BM_DATA_EVENT, so its four directions give 0x8A29, 0x8A69, 0x8AA9
        /// and 0x8AE9.
        /// </summary>
        public const int GATT_ATTRIB_UPDATE_REQ				    =  (GATT_TYPE+BM_DATA_EVENT+REQUEST);
        public const int GATT_ATTRIB_UPDATE_CONF			    =  (GATT_TYPE+BM_DATA_EVENT+CONFIRMATION);
        public const int GATT_ATTRIB_UPDATE_STATUS_IND		    =  (GATT_TYPE+BM_DATA_EVENT+INDICATION);
        public const int GATT_ATTRIB_UPDATE_STATUS_RESP		    =  (GATT_TYPE+BM_DATA_EVENT+RESPONSE);
        /// <summary>
        /// The read and write pairs here use indication and response. The pairs further down use
        /// request and confirmation on the same primitives. GATT_ATTRIB_READ_IND is 0x8A9C, and
        /// GATT_ATTRIB_WRITE_RESP is 0x8AC3.
        /// </summary>
        public const int GATT_ATTRIB_READ_IND				    =  (GATT_TYPE+BM_ATTRIBUTE+INDICATION);
        public const int GATT_ATTRIB_READ_RESP				    =  (GATT_TYPE+BM_ATTRIBUTE+RESPONSE);
        public const int GATT_ATTRIB_WRITE_IND				    =  (GATT_TYPE+BM_DATA+INDICATION);
        public const int GATT_ATTRIB_WRITE_RESP				    =  (GATT_TYPE+BM_DATA+RESPONSE);
        public const int GATT_EXECUTE_WRITE_IND				    =  (GATT_TYPE+BM_TRIGGER+INDICATION);
        public const int GATT_EXECUTE_WRITE_RESP			    =  (GATT_TYPE+BM_TRIGGER+RESPONSE);
        /// <summary>
        /// The extra 1 moves the code onto the next primitive slot: 0x8A00 + 0x03 + 0x80 + 1 =
        /// 0x8A84. That is the value GATT_TYPE + BM_UDATA + INDICATION would produce, so masking
        /// with 0x3F yields 0x04 rather than BM_DATA.
        /// </summary>
        public const int GATT_CCCD_IND          			    =  (GATT_TYPE+BM_DATA+INDICATION+1);
        public const int GATT_CCCD_RESP         			    =  (GATT_TYPE+BM_DATA+RESPONSE+1);
        /// <summary>
        /// Advertising uses BM_EDATA, giving 0x8A28 for the request and 0x8A68 for the
        /// confirmation.
        /// </summary>
        public const int GATT_LE_ADVERTISE_REQ				    =  (GATT_TYPE+BM_EDATA+REQUEST);
        public const int GATT_LE_ADVERTISE_CONF				    =  (GATT_TYPE+BM_EDATA+CONFIRMATION);

        //Connection Establishment
        public const int GATT_CON_REQ						    =  (BT_TYPE+BM_CONNECT+REQUEST);
        /// <summary>
        /// These GATT connection names use BT_TYPE rather than GATT_TYPE, so each equals the BTG
        /// constant of the same shape; GATT_CON_CONF and BTG_CON_CONF are both 0x8041. C# rejects
        /// two such names as case labels in one switch because their values are duplicates.
        /// </summary>
        public const int GATT_CON_CONF						    =  (BT_TYPE+BM_CONNECT+CONFIRMATION);
        public const int GATT_CON_IND						    =  (BT_TYPE+BM_CONNECT+INDICATION);
        public const int GATT_CON_RESP						    =  (BT_TYPE+BM_CONNECT+RESPONSE);
        public const int GATT_CON_ACT_IND					    =  (BT_TYPE+BM_ACTIVATE+INDICATION);
        public const int GATT_DISC_REQ						    =  (BT_TYPE+BM_DISCONNECT+REQUEST);
        public const int GATT_DISC_CONF						    =  (BT_TYPE+BM_DISCONNECT+CONFIRMATION);
        public const int GATT_DISC_IND						    =  (BT_TYPE+BM_DISCONNECT+INDICATION);
        public const int GATT_DISC_RESP						    =  (BT_TYPE+BM_DISCONNECT+RESPONSE);
        
        /// <summary>
        /// MTU size uses BM_FLOW, giving 0x8A94 for the indication and 0x8AD4 for the response.
        /// </summary>
        public const int GATT_MTU_SIZE_IND    			        =  (GATT_TYPE+BM_FLOW+INDICATION);
        public const int GATT_MTU_SIZE_RESP   			        =  (GATT_TYPE+BM_FLOW+RESPONSE);

        /// <summary>
        /// Discovery fills all four directions of BM_SEARCH: 0x8A1B, 0x8A5B, 0x8A9B and 0x8ADB.
        /// </summary>
        public const int GATT_DISCOVERY_REQ					    =  (GATT_TYPE+BM_SEARCH+REQUEST);
        public const int GATT_DISCOVERY_CONF				    =  (GATT_TYPE+BM_SEARCH+CONFIRMATION);
        public const int GATT_DISCOVERY_IND					    =  (GATT_TYPE+BM_SEARCH+INDICATION);
        public const int GATT_DISCOVERY_RESP				    =  (GATT_TYPE+BM_SEARCH+RESPONSE);
        
        /// <summary>
        /// These reuse the primitives of the indication/response pairs above with request and
        /// confirmation. For example, GATT_ATTRIB_READ_REQ is 0x8A1C against GATT_ATTRIB_READ_IND
        /// at 0x8A9C, so only the direction bits tell them apart.
        /// </summary>
        public const int GATT_ATTRIB_READ_REQ				    =  (GATT_TYPE+BM_ATTRIBUTE+REQUEST);
        public const int GATT_ATTRIB_READ_CONF				    =  (GATT_TYPE+BM_ATTRIBUTE+CONFIRMATION);
        public const int GATT_ATTRIB_WRITE_REQ				    =  (GATT_TYPE+BM_DATA+REQUEST);
        public const int GATT_ATTRIB_WRITE_CONF				    =  (GATT_TYPE+BM_DATA+CONFIRMATION);
        public const int GATT_EXECUTE_WRITE_REQ				    =  (GATT_TYPE+BM_TRIGGER+REQUEST);
        public const int GATT_EXECUTE_WRITE_CONF			    =  (GATT_TYPE+BM_TRIGGER+CONFIRMATION);

        /// <summary>
        /// The indication uses BM_QDATA (0x8A8E), while the notification uses BM_INFO with the
        /// indication direction (0x8A86). Both therefore carry the 0x80 direction bits.
        /// </summary>
        public const int GATT_ATTRIB_INDICATION_IND			    =  (GATT_TYPE+BM_QDATA+INDICATION);
        public const int GATT_ATTRIB_INDICATION_RESP		    =  (GATT_TYPE+BM_QDATA+RESPONSE);
        public const int GATT_ATTRIB_NOTIFICATION_INFO		    =  (GATT_TYPE+BM_INFO+INDICATION);
        public const int GATT_LE_SCAN_REQ					    =  (GATT_TYPE+BM_NAME+REQUEST);
        public const int GATT_LE_SCAN_CONF					    =  (GATT_TYPE+BM_NAME+CONFIRMATION);
        public const int GATT_LE_SCAN_IND					    =  (GATT_TYPE+BM_NAME+INDICATION);
        /// <summary>
        /// Connection update takes all four directions of BM_CONFIGURATION, from 0x8A13 up to
        /// 0x8AD3.
        /// </summary>
        public const int GATT_LE_CONNECTION_UPDATE_REQ		    =  (GATT_TYPE+BM_CONFIGURATION+REQUEST);
        public const int GATT_LE_CONNECTION_UPDATE_CONF		    =  (GATT_TYPE+BM_CONFIGURATION+CONFIRMATION);
        public const int GATT_LE_CONNECTION_UPDATE_IND		    =  (GATT_TYPE+BM_CONFIGURATION+INDICATION);
        public const int GATT_LE_CONNECTION_UPDATE_RESP		    =  (GATT_TYPE+BM_CONFIGURATION+RESPONSE);
        
        /// <summary>
        /// Whitelist modification uses BM_FACILITY, giving 0x8A07 and 0x8A47.
        /// </summary>
        public const int GATT_LE_MODIFY_WHITELIST_REQ		    =  (GATT_TYPE+BM_FACILITY+REQUEST);
        public const int GATT_LE_MODIFY_WHITELIST_CONF		    =  (GATT_TYPE+BM_FACILITY+CONFIRMATION);

        // L2CAP LE CoC
        public const int GATT_CON_LE_DATA_CHANNEL_REQ		    =  (GATT_TYPE+BM_CONNECT+REQUEST);
        /// <summary>
        /// LE data channel connect and disconnect use GATT_TYPE, unlike the BT_TYPE connection
        /// codes above. So GATT_CON_LE_DATA_CHANNEL_REQ is 0x8A01 while GATT_CON_REQ is 0x8001.
        /// </summary>
        public const int GATT_CON_LE_DATA_CHANNEL_CONF		    =  (GATT_TYPE+BM_CONNECT+CONFIRMATION);
        public const int GATT_CON_LE_DATA_CHANNEL_IND		    =  (GATT_TYPE+BM_CONNECT+INDICATION);
        public const int GATT_CON_LE_DATA_CHANNEL_RESP		    =  (GATT_TYPE+BM_CONNECT+RESPONSE);
        public const int GATT_DISC_LE_DATA_CHANNEL_REQ		    =  (GATT_TYPE+BM_DISCONNECT+REQUEST);
        public const int GATT_DISC_LE_DATA_CHANNEL_CONF		    =  (GATT_TYPE+BM_DISCONNECT+CONFIRMATION);
        public const int GATT_DISC_LE_DATA_CHANNEL_IND		    =  (GATT_TYPE+BM_DISCONNECT+INDICATION);
        public const int GATT_DISC_LE_DATA_CHANNEL_RESP		    =  (GATT_TYPE+BM_DISCONNECT+RESPONSE);
        /// <summary>
        /// Credit codes add 1 to BM_CONFIGURATION instead of adding a direction. The request is
        /// 0x8A00 + 0x13 + 1 = 0x8A14, the value GATT_TYPE + BM_FLOW + REQUEST would have, and the
        /// confirmation is 0x8A54.
        /// </summary>
        public const int GATT_LE_FLOW_CONTROL_CREDIT_REQ	    =  (GATT_TYPE+BM_CONFIGURATION+1);
        public const int GATT_LE_FLOW_CONTROL_CREDIT_CONF	    =  (GATT_TYPE+BM_CONFIGURATION+CONFIRMATION+1);

        /// <summary>
        /// LE data uses BM_LE_DATA across all four directions, from 0x8A0C to 0x8ACC. The channel
        /// status indication uses BM_LE_INFO at 0x8A8B.
        /// </summary>
        public const int GATT_LE_DATA_REQ					    =  (GATT_TYPE+BM_LE_DATA+REQUEST);
        public const int GATT_LE_DATA_CONF					    =  (GATT_TYPE+BM_LE_DATA+CONFIRMATION);
        public const int GATT_LE_DATA_IND					    =  (GATT_TYPE+BM_LE_DATA+INDICATION);
        public const int GATT_LE_DATA_RESP					    =  (GATT_TYPE+BM_LE_DATA+RESPONSE);
        public const int GATT_LE_DATA_CHANNEL_STATUS_IND	    =  (GATT_TYPE+BM_LE_INFO+INDICATION);
        
        /// <summary>
        /// Vendor codes take the three vendor primitives in turn: voice parameters 0x8A1D, transmit
        /// power 0x8A1E and random address 0x8A1F. Each confirmation is 0x40 higher.
        /// </summary>
        public const int GATT_VENDOR_SET_VOICE_PARA_REQ		    =  (GATT_TYPE+BM_VENDOR+REQUEST);
        public const int GATT_VENDOR_SET_VOICE_PARA_CONF	    =  (GATT_TYPE+BM_VENDOR+CONFIRMATION);
        public const int GATT_VENDOR_SET_BLE_TX_POWER_REQ	    =  (GATT_TYPE+BM_VENDOR2+REQUEST);
        public const int GATT_VENDOR_SET_BLE_TX_POWER_CONF	    =  (GATT_TYPE+BM_VENDOR2+CONFIRMATION);
        public const int GATT_SET_RANDOM_ADDRESS_REQ		    =  (GATT_TYPE+BM_VENDOR3+REQUEST);
        public const int GATT_SET_RANDOM_ADDRESS_CONF		    =  (GATT_TYPE+BM_VENDOR3+CONFIRMATION);
        /// <summary>
        /// Configuration getters use primitives 0x20 to 0x22: appearance 0x8A20, preferred
        /// connection parameters 0x8A21 and device name 0x8A22. Each confirmation is 0x40 higher.
        /// </summary>
        public const int GATT_GET_APPEARANCE_REQ			    =  (GATT_TYPE+BM_GET_APPEAR+REQUEST);
        public const int GATT_GET_APPEARANCE_CONF			    =  (GATT_TYPE+BM_GET_APPEAR+CONFIRMATION);
        public const int GATT_GET_PER_PREF_CONN_PARAM_REQ	    =  (GATT_TYPE+BM_GET_PRE_PARAM+REQUEST);
        public const int GATT_GET_PER_PREF_CONN_PARAM_CONF	    =  (GATT_TYPE+BM_GET_PRE_PARAM+CONFIRMATION);
        public const int GATT_GET_DEVICE_NAME_REQ			    =  (GATT_TYPE+BM_GET_LNAME+REQUEST);
        public const int GATT_GET_DEVICE_NAME_CONF			    =  (GATT_TYPE+BM_GET_LNAME+CONFIRMATION);

        //******************** L2CAP *******************/
        public const int L2C_LE_DATA_REQ					    =  (L2C_TYPE+BM_DATA+REQUEST);
        /// <summary>
        /// L2C data codes sit on base 0x7200 with BM_DATA, from 0x7203 through 0x72C3. They do not
        /// use BM_LE_DATA as the GATT LE data codes do.
        /// </summary>
        public const int L2C_LE_DATA_CONF					    =  (L2C_TYPE+BM_DATA+CONFIRMATION);
        public const int L2C_LE_DATA_IND					    =  (L2C_TYPE+BM_DATA+INDICATION);
        public const int L2C_LE_DATA_RESP					    =  (L2C_TYPE+BM_DATA+RESPONSE);
        
        // L2CAP LE
        public const int L2C_CON_LE_DATA_CHANNEL_REQ		    =  (L2C_TYPE+BM_CONNECT+REQUEST);
        /// <summary>
        /// These use the same primitives as the GATT LE data channel codes but on the L2C base, so
        /// L2C_CON_LE_DATA_CHANNEL_IND is 0x7281 against 0x8A81 for the GATT name.
        /// </summary>
        public const int L2C_CON_LE_DATA_CHANNEL_CONF		    =  (L2C_TYPE+BM_CONNECT+CONFIRMATION);
        public const int L2C_CON_LE_DATA_CHANNEL_IND		    =  (L2C_TYPE+BM_CONNECT+INDICATION);
        public const int L2C_CON_LE_DATA_CHANNEL_RESP		    =  (L2C_TYPE+BM_CONNECT+RESPONSE);
        public const int L2C_DISC_LE_DATA_CHANNEL_REQ		    =  (L2C_TYPE+BM_DISCONNECT+REQUEST);
        public const int L2C_DISC_LE_DATA_CHANNEL_CONF		    =  (L2C_TYPE+BM_DISCONNECT+CONFIRMATION);
        public const int L2C_DISC_LE_DATA_CHANNEL_IND		    =  (L2C_TYPE+BM_DISCONNECT+INDICATION);
        public const int L2C_DISC_LE_DATA_CHANNEL_RESP		    =  (L2C_TYPE+BM_DISCONNECT+RESPONSE);
        /// <summary>
        /// Credit codes again add 1 to BM_CONFIGURATION, giving 0x7214 and 0x7254.
        /// </summary>
        public const int L2C_LE_FLOW_CONTROL_CREDIT_REQ		    =  (L2C_TYPE+BM_CONFIGURATION+1);
        public const int L2C_LE_FLOW_CONTROL_CREDIT_CONF	    =  (L2C_TYPE+BM_CONFIGURATION+CONFIRMATION+1);
        public const int L2C_LE_DATA_CHANNEL_STATUS_IND		    =  (L2C_TYPE+BM_LE_INFO+INDICATION);

        //******************** HCI *******************/
        public const int HCI_ACT_REQ						    =  (HCI_TYPE+BM_ACTIVATE+REQUEST);
        /// <summary>
        /// HCI codes sit on base 0x7100, for example HCI_ACT_REQ = 0x7108 and HCI_CONFIGURATION_IND
        /// = 0x7193. Not every direction is defined for each primitive.
        /// </summary>
        public const int HCI_DEACT_REQ						    =  (HCI_TYPE+BM_DEACTIVATE+REQUEST);
        public const int HCI_DISC_REQ						    =  (HCI_TYPE+BM_DISCONNECT+REQUEST);
        public const int HCI_DATA_REQ						    =  (HCI_TYPE+BM_DATA+REQUEST);
        public const int HCI_CONFIGURATION_REQ				    =  (HCI_TYPE+BM_CONFIGURATION+REQUEST);

        public const int HCI_DISC_IND						    =  (HCI_TYPE+BM_DISCONNECT+INDICATION);
        public const int HCI_DATA_IND						    =  (HCI_TYPE+BM_DATA+INDICATION);
        public const int HCI_CONFIGURATION_IND				    =  (HCI_TYPE+BM_CONFIGURATION+INDICATION);
        public const int HCI_RESET_IND						    =  (HCI_TYPE+BM_RESET+INDICATION);
        
        public const int HCI_ACT_CONF						    =  (HCI_TYPE+BM_ACTIVATE+CONFIRMATION);
        public const int HCI_DISC_CONF						    =  (HCI_TYPE+BM_DISCONNECT+CONFIRMATION);
        public const int HCI_CONFIGURATION_CONF				    =  (HCI_TYPE+BM_CONFIGURATION+CONFIRMATION);

        /// <summary>
        /// Built from the shared 0x3D primitive, these are 0x713D, 0x717D, 0x71BD and 0x71FD.
        /// </summary>
        public const int HCI_SSP_MESSAGE_REQ				    =  (HCI_TYPE+BM_SSP_MESSAGE+REQUEST);
        public const int HCI_SSP_MESSAGE_CONF				    =  (HCI_TYPE+BM_SSP_MESSAGE+CONFIRMATION);
        public const int HCI_SSP_MESSAGE_IND				    =  (HCI_TYPE+BM_SSP_MESSAGE+INDICATION);
        public const int HCI_SSP_MESSAGE_RSP				    =  (HCI_TYPE+BM_SSP_MESSAGE+RESPONSE);
    				
        /// <summary>
        /// The same 0x3D primitive on the BLE base gives 0x893D to 0x89FD, which differ from the
        /// HCI set only in the high byte.
        /// </summary>
        public const int LE_MESSAGE_REQ						    =  (BLE_TYPE+BM_LE_MESSAGE+REQUEST);
        public const int LE_MESSAGE_CONF					    =  (BLE_TYPE+BM_LE_MESSAGE+CONFIRMATION);
        public const int LE_MESSAGE_IND						    =  (BLE_TYPE+BM_LE_MESSAGE+INDICATION);
        public const int LE_MESSAGE_RESP					    =  (BLE_TYPE+BM_LE_MESSAGE+RESPONSE);

        // Device API Messages
         public const int DEVICE_DATA_GET_IND                   = SEC_TYPE + BM_DEVICE + INDICATION;
         /// <summary>
         /// Device messages sit on the SEC base 0x7600 and come only as indication and response.
         /// Get uses BM_DEVICE (0x76BA, 0x76FA), and set uses BM_CONFIGURATION (0x7693, 0x76D3).
         /// </summary>
         public const int DEVICE_DATA_GET_RESP                  = SEC_TYPE + BM_DEVICE + RESPONSE;
         public const int DEVICE_DATA_SET_IND                   = SEC_TYPE + BM_CONFIGURATION + INDICATION;
         public const int DEVICE_DATA_SET_RESP                  = SEC_TYPE + BM_CONFIGURATION + RESPONSE;

        /// <summary>
        /// A plain value of 1, not composed from a base, primitive or direction.
        /// </summary>
        public const int L2C_MODE_BASIC       =     1;
    }
}
