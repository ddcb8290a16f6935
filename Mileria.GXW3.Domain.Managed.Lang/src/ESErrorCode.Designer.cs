namespace Mileria.GXW3.Domain.Managed.Lang
{
    public class ESErrorCode
    {
        
        public const int ESOLE_ERR_NO_COMMAND = 268435457;
        
        public const int ESOLE_ERR_CREATE_SERVER_FAILED = 268435458;
        
        public const int ESOLE_ERR_OPEN_FAILED = 268435459;
        
        public const int ESOLE_ERR_DOUBLE_OPEN = 268435460;
        
        public const int ESOLE_ERR_FILE_ACCESS_FAILED = 268435461;
        
        public const int ESOLE_ERR_FOLDERNOT_FOUND = 268435462;
        
        public const int ESOLE_ERR_FILE_READWRITE = 268435463;
        
        public const int ESOLE_ERR_DISK_FULL = 268435464;
        
        public const int ESOLE_ERR_FILEDELETE = 268435465;
        
        public const int ESOLE_ERR_FILENOT_FOUND = 268435466;
        
        public const int ESOLE_ERR_OBJECT_ACCESS = 268435468;
        
        public const int ESOLE_ERR_FOLDER_CREATE = 268435469;
        
        public const int ESOLE_ERR_FOLDER_TYPE = 268435470;
        
        public const int ESOLE_ERR_OFFSET_ADDRESS = 268435471;
        
        public const int ESOLE_ERR_REQUEST_CANCEL = 268435472;
        
        public const int ESOLE_ERR_MEMORY_ALLOC = 268435473;
        
        public const int ESOLE_ERR_NOT_OPEN = 268435474;
        
        public const int ESOLE_ERR_NOT_ATTACH = 268435475;
        
        public const int ESOLE_ERR_ATTACH_FAILED = 268435476;
        
        public const int ESOLE_ERR_CANCEL_FAILED = 268435477;
        
        public const int ESOLE_ERR_STATUSREAD_FAILED = 268435478;
        
        public const int ESOLE_ERR_SIZE = 268435479;
        
        public const int ESOLE_ERR_NO_REGIST = 268435480;
        
        public const int ESOLE_ERR_NO_SETDATA = 268435481;
        
        public const int ESOLE_ERR_NO_READ = 268435482;
        
        public const int ESOLE_ERR_CREATE_FLAG = 268435483;
        
        public const int ESOLE_ERR_OPERATION_OVER_ACCESS = 268435484;
        
        public const int ESOLE_ERR_SAME_DEVICE_EXIST = 268435485;
        
        public const int ESOLE_ERR_REGIST_RETREIVAL = 268435486;
        
        public const int ESOLE_ERR_FILE_TYPE = 268435487;
        
        public const int ESOLE_ERR_DEVICEMEMORY_KIND = 268435488;
        
        public const int ESOLE_ERR_PROGRAM_RANGE = 268435489;
        
        public const int ESOLE_ERR_TEL_TYPE = 268435490;
        
        public const int ESOLE_ERR_TEL_ACCESS = 268435491;
        
        public const int ESOLE_ERR_CANCELFLAG_TYPE = 268435492;
        
        public const int ESOLE_ERR_STRING_SIZE_OVER = 268435493;
        
        public const int ESOLE_ERR_DEVICE_REGISTED = 268435504;
        
        public const int ESOLE_ERR_DEVICE_NOTREGIST = 268435505;
        
        public const int ESOLE_ERR_DEVICE_NAME = 268435506;
        
        public const int ESOLE_ERR_DEVICE_RANGE = 268435507;
        
        public const int ESOLE_FILE_WRITE_ERR = 268435508;
        
        public const int ESOLE_ERR_SERVER_RUN_FAILED = 268435520;
        
        public const int ESOLE_ERR_SERVER_STOP_FAILED = 268435521;
        
        public const int ESOLE_ERR_SERVER_DOUBLE_RUN = 268435522;
        
        public const int ESOLE_ERR_SERVER_NOT_RUN = 268435523;
        
        public const int ESOLE_ERR_RESOURCE_TIMEOUT = 268435524;
        
        public const int ESOLE_ERR_SERVER_TYPE = 268435525;
        
        public const int ESOLE_ERR_SERVER_ACCESS_FAILED = 268435526;
        
        public const int ESOLE_ERR_SERVER_CONNECTED = 268435527;
        
        public const int ESOLE_ERR_LLT_RUN_FAILED = 268435528;
        
        public const int ESOLE_ERR_LLT_STOP_FAILED = 268435529;
        
        public const int ESOLE_ERR_LLT_NOT_RUN = 268435530;
        
        public const int ESOLE_ERR_LLT_TYPE = 268435531;
        
        public const int ESOLE_ERR_LLT_NOT_SUPPORTED = 268435532;
        
        public const int ESOLE_ERR_LLT_DOUBLE_RUN = 268435533;
        
        public const int ESOLE_ERR_SMEM_NOT_RUN = 268435534;
        
        public const int ESOLE_ERR_ARGUMENTPOINTER_NULL_ERR = 268435535;
        
        public const int ESOLE_ERR_SIM3_NOT_INSTALL = 268435536;
        
        public const int ESOLE_ERR_SIM3_STARTED = 268435537;
        
        public const int ESOLE_ERR_SIM3_START_FAILED = 268435538;
        
        public const int ESOLE_ERR_SIM3_NUM_OVER = 268435539;
        
        public const int ESOLE_ERR_SIM3_VERSION = 268435540;
        
        public const int ESOLE_ERR_SIM3_UNSTART = 268435541;
        
        public const int ESOLE_ERR_SIM3_STOP_FAILED = 268435542;
        
        public const int ESOLE_ERR_SIM3_NUM_NOT_MATCH = 268435543;
        
        public const int ESOLE_ERR_SIM3_SMEM_FAILED = 268435544;
        
        public const int ESOLE_ERR_SIM3_TIMEOUT = 268435545;
        
        public const int ESOLE_ERR_SIM3_SYSTEMNO_FAILED = 268435546;
        
        public const int ESOLE_ERR_SECKEY_NOTEXIST = 268435552;
        
        public const int ESOLE_ERR_SECKEY_FAILED = 268435553;
        
        public const int ESOLE_ERR_OLM_AREA_ST_FAILD = 268435568;
        
        public const int ESOLE_ERR_OLM_AREA_ALREADY_EXISTS = 268435569;
        
        public const int ESOLE_ERR_OLM_AREA_NO_AREA = 268435570;
        
        public const int ESOLE_ERR_OLM_TYPE_NO_SUPPORT = 268435571;
        
        public const int ESOLE_ERR_OLM_WRONG_PARAMETER = 268435572;
        
        public const int ESOLE_ERR_OLM_GETWINDOWINFO_FAILED = 268435573;
        
        public const int ESOLE_ERR_PASSWORD_REGIST_FAILED = 268496897;
        
        public const int ESOLE_ERR_PASSWORD_WRITE_FAILED = 268496898;
        
        public const int ESOLE_ERR_PASSWORD_READ_FAILED = 268496899;
        
        public const int ESOLE_ERR_PASSWORD_NOT_MATCH = 268496900;
        
        public const int ESOLE_ERR_PASSWORD_NOT_EXIST = 268496901;
        
        public const int ESOLE_ERR_USERNAME_NOT_MATCH = 268496902;
        
        public const int ESOLE_ERR_EFFECTIVE_NOT_EXIST = 268496903;
        
        public const int ESOLE_ERR_IJE_NOT_EXIST = 268496904;
        
        public const int ESOLE_ERR_IJE = 268496896;
        
        public const int ESOLE_ERR_IJE_TIMEOUT = 268496913;
        
        public const int ESOLE_ERR_IJE_MUTEX_FAILED = 268496914;
        
        public const int ESOLE_ERR_IJE_NOT_FOUND = 268496915;
        
        public const int ESOLE_ERR_IJE_INVALID_NAME = 268496916;
        
        public const int ESOLE_ERR_IJE_CANNOT_ACCESS = 268496917;
        
        public const int ESOLE_ERR_IJE_NOT_EMPTY = 268496918;
        
        public const int ESOLE_ERR_IJE_LIMIT_OVER = 268496919;
        
        public const int ESOLE_ERR_IJE_FAILED = 268500991;
        
        public const int ESOLE_ERR_IJE_TRANSIENT = 268498691;
        
        public const int ESOLE_ERR_IJE_INITIALIZE = 268498696;
        
        public const int ESOLE_ERR_IJE_NOT_HOSTENTRY = 268498697;
        
        public const int ESOLE_ERR_IJE_COMM_FAILURE = 268499971;
        
        public const int ESOLE_ERR_COMP_INIT_UNEXEC_ERR = 268500737;
        
        public const int ESOLE_ERR_COMP_THREAD_EXEC_ERR = 268500738;
        
        public const int ESOLE_ERR_COMP_COMPILE_LINK_UNEXEC_ERR = 268500739;
        
        public const int ESCOMM_ERR = 16777216;
        
        public const int ESCOMM_CLASS_ERR = 8388608;
        
        public const int ESCOMM_TABLET_ERR = 9437184;
        
        public const int ESCOMM_ACPU_ERR = 65536;
        
        public const int ESCOMM_QCPU_ERR = 131072;
        
        public const int ESCOMM_C24_ERR = 196608;
        
        public const int ESCOMM_QC24_ERR = 262144;
        
        public const int ESCOMM_E71_ERR = 327680;
        
        public const int ESCOMM_QE71_ERR = 393216;
        
        public const int ESCOMM_BOARD_ERR = 458752;
        
        public const int ESCOMM_PC_ERR = 524288;
        
        public const int ESCOMM_FXCPU_ERR = 589824;
        
        public const int ESCOMM_QNCPU_ERR = 655360;
        
        public const int ESCOMM_QJ71C24_ERR = 720896;
        
        public const int ESCOMM_QJ71E71_ERR = 786432;
        
        public const int ESCOMM_QBF_ERR = 851968;
        
        public const int ESCOMM_QSS_ERR = 917504;
        
        public const int ESCOMM_AGOT_ERR = 983040;
        
        public const int ESCOMM_NO_COMMAND = 25165825;
        
        public const int ESCOMM_MEMORY_LOCK_ERR = 25165826;
        
        public const int ESCOMM_MEMORY_ALLOC_ERR = 25165827;
        
        public const int ESCOMM_LOAD_ERR = 25165828;
        
        public const int ESCOMM_EXE_FAILED_ERR = 25165829;
        
        public const int ESCOMM_RESOURCE_TIMEOUT_ERR = 25169921;
        
        public const int ESCOMM_OPEN_ERR = 25169922;
        
        public const int ESCOMM_NOOPEN_ERR = 25169923;
        
        public const int ESCOMM_OPEN_TYPE_ERR = 25169924;
        
        public const int ESCOMM_PORT_TYPE_ERR = 25169925;
        
        public const int ESCOMM_UNIT_TYPE_ERR = 25169926;
        
        public const int ESCOMM_CPU_TYPE_ERR = 25169927;
        
        public const int ESCOMM_ACCESS_STATION_ERR = 25169928;
        
        public const int ESCOMM_REGISTKEY_OPEN_ERR = 25169929;
        
        public const int ESCOMM_PACKET_TYPE_ERR = 25169930;
        
        public const int ESCOMM_PROTOCOL_TYPE_ERR = 25169931;
        
        public const int ESCOMM_REGIST_RETREIVAL_ERR = 25169932;
        
        public const int ESCOMM_GETPROCADDRESS_ERR = 25169933;
        
        public const int ESCOMM_UNLOAD_LIBRARY_ERR = 25169934;
        
        public const int ESCOMM_OBJECT_ACCESS_ERR = 25169935;
        
        public const int ESCOMM_DEVICE_TYPE_ERR = 25174017;
        
        public const int ESCOMM_DEVICE_NUMBER_ERR = 25174018;
        
        public const int ESCOMM_PROGRAM_TYPE_ERR = 25174019;
        
        public const int ESCOMM_CHECKSUM_ERR = 25174020;
        
        public const int ESCOMM_SIZE_ERR = 25174021;
        
        public const int ESCOMM_BLOCK_NUMBER_ERR = 25174022;
        
        public const int ESCOMM_RECEIVE_DATA_ERR = 25174023;
        
        public const int ESCOMM_WRITE_PROTECT_ERR = 25174024;
        
        public const int ESCOMM_PARAMETER_READ_ERR = 25174025;
        
        public const int ESCOMM_PARAMETER_WRITE_ERR = 25174026;
        
        public const int ESCOMM_PC_DEFFERS_ERR = 25174027;
        
        public const int ESCOMM_REQUEST_CANCEL = 25174028;
        
        public const int ESCOMM_DRIVENAME_ERR = 25174029;
        
        public const int ESCOMM_STARTSTEP_ERR = 25174030;
        
        public const int ESCOMM_PARAMETER_TYPE_ERR = 25174031;
        
        public const int ESCOMM_FILENAME_ERR = 25174032;
        
        public const int ESCOMM_STATUS_ERR = 25174033;
        
        public const int ESCOMM_CONDITION_ERR = 25174034;
        
        public const int ESCOMM_STEP_CONDITION_ERR = 25174035;
        
        public const int ESCOMM_BITDEVICE_CONDITION_ERR = 25174036;
        
        public const int ESCOMM_PARAMETER_SET_ERR = 25174037;
        
        public const int ESCOMM_STATION_ERR = 25174038;
        
        public const int ESCOMM_KEYWORD_ERR = 25174039;
        
        public const int ESCOMM_PROTECT_FLAG_ERR = 25174040;
        
        public const int ESCOMM_REFRESH_ERR = 25174041;
        
        public const int ESCOMM_BUFFER_ASCCESS_ERR = 25174042;
        
        public const int ESCOMM_MODE_ERR = 25174043;
        
        public const int ESCOMM_CLOCKDATA_WRITE_ERR = 25174044;
        
        public const int ESCOMM_RUNNING_WRITE_ERR = 25174045;
        
        public const int ESCOMM_ROM_OPERATION_ERR = 25174046;
        
        public const int ESCOMM_TRACE_RUN_ERR = 25174047;
        
        public const int ESCOMM_STARTIO_ERR = 25174048;
        
        public const int ESCOMM_ADDRESS_ERR = 25174049;
        
        public const int ESCOMM_PATTERN_ERR = 25174050;
        
        public const int ESCOMM_SFC_BLOCK_NUMBER_ERR = 25174051;
        
        public const int ESCOMM_SFC_STEP_NUMBER_ERR = 25174052;
        
        public const int ESCOMM_STEP_NUMBER_ERR = 25174053;
        
        public const int ESCOMM_DATA_COMPARE_ERR = 25174054;
        
        public const int ESCOMM_SYSTEM_DATA_ERR = 25174055;
        
        public const int ESCOMM_TC_SIZE_ERR = 25174056;
        
        public const int ESCOMM_CLEARMODE_ERR = 25174057;
        
        public const int ESCOMM_SIGNALFLOW_ERR = 25174058;
        
        public const int ESCOMM_STRUCT_VERSION_ERR = 25174059;
        
        public const int ESCOMM_MONITOR_NO_REGIST_ERR = 25174060;
        
        public const int ESCOMM_PI_TYPE_ERR = 25174061;
        
        public const int ESCOMM_PI_NUMBER_ERR = 25174062;
        
        public const int ESCOMM_PI_SIZE_ERR = 25174063;
        
        public const int ESCOMM_SHIFT_MINUS_ERR = 25174064;
        
        public const int ESCOMM_FILE_TYPE_ERR = 25174065;
        
        public const int ESCOMM_TARGET_UNIT_ERR = 25174066;
        
        public const int ESCOMM_ERROR_CHECK_FLG_ERR = 25174067;
        
        public const int ESCOMM_STEPRUN_OPERATION_ERR = 25174068;
        
        public const int ESCOMM_STEPRUN_DATA_ERR = 25174069;
        
        public const int ESCOMM_STEPRUN_ERR = 25174070;
        
        public const int ESCOMM_E2ROM_PROGRAMRUNWRITE_ERR = 25174071;
        
        public const int ESCOMM_CLOCKDATAREADWRITE_ERR = 25174072;
        
        public const int ESCOMM_NOTRACE_ERR = 25174073;
        
        public const int ESCOMM_ENTRY_FLG_ERR = 25174074;
        
        public const int ESCOMM_OPERATION_ERR = 25174075;
        
        public const int ESCOMM_STATION_COUNT_ERR = 25174076;
        
        public const int ESCOMM_LOOP_COUNT_ERR = 25174077;
        
        public const int ESCOMM_DATA_SELECT_ERR = 25174078;
        
        public const int ESCOMM_SFC_CYCLE_ERR = 25174079;
        
        public const int ESCOMM_MOTION_CPU_ERR = 25174080;
        
        public const int ESCOMM_MOTION_COMMUNICATION_ERR = 25174081;
        
        public const int ESCOMM_CONSTANT_RUNTIME_ERR = 25174082;
        
        public const int ESCOMM_FUNCTION_SIZE_ERR = 25174083;
        
        public const int ESCOMM_DESIGNATED_DATA_ERR = 25174084;
        
        public const int ESCOMM_CONDITION_FAIL_ERR = 25174085;
        
        public const int ESCOMM_FUNCTION_NUMBER_ERR = 25174086;
        
        public const int ESCOMM_RAM_OPERATION_ERR = 25174087;
        
        public const int ESCOMM_TRANSMIT_ROM_ERR = 25174088;
        
        public const int ESCOMM_BACKUP_STATUS_ERR = 25174089;
        
        public const int ESCOMM_NOT_ENOUGH_MEMORY_ERR = 25174090;
        
        public const int ESCOMM_BACKUP_DRIVE_ROM_ERR = 25174091;
        
        public const int ESCOMM_BLOCK_SIZE_ERR = 25174092;
        
        public const int ESCOMM_UNIT_ALREADY_REGIST_ERR = 25174094;
        
        public const int ESCOMM_PASSWORD_DATA_FULL_ERR = 25174095;
        
        public const int ESCOMM_PASSWORD_UNREGISTRATION = 25174096;
        
        public const int ESCOMM_REMOTE_PASSWORD_ERROR = 25174097;
        
        public const int ESCOMM_REMOTE_PASSWORD_ERR = 25174097;
        
        public const int ESCOMM_IPADDRESS_ERR = 25174098;
        
        public const int ESCOMM_TIMEOUT_SIZE_ERR = 25174099;
        
        public const int ESCOMM_INSTRUCTION_NOT_FOUND_ERR = 25174100;
        
        public const int ESCOMM_TRACE_TYPE_ERR = 25174101;
        
        public const int ESCOMM_VERSION_ERR = 25174102;
        
        public const int ESCOMM_TYPE_INDETERMINATION_ERR = 25174103;
        
        public const int ESCOMM_SYSTEM_CHANGE_ERR = 25174104;
        
        public const int ESCOMM_WRITE_ATTRIBUTE_ERR = 25174105;
        
        public const int ESCOMM_CHANGE_ATTRIBUTE_ERR = 25174106;
        
        public const int ESCOMM_TRANSIENT_PATH_ERR = 25174107;
        
        public const int ESCOMM_KEYWORD_ACCESS_ERR = 25174108;
        
        public const int ESCOMM_KEYWORD_DISABLE_ERR = 25174109;
        
        public const int ESCOMM_KEYWORD_PROTECT_ERR = 25174110;
        
        public const int ESCOMM_KEYWORD_REGIST_ERR = 25174111;
        
        public const int ESCOMM_KEYWORD_DELETE_ERR = 25174112;
        
        public const int ESCOMM_USE_MEMORY_CARD_RUNWRITE_ERR = 25174113;
        
        public const int ESCOMM_PACKETCRC_ERR = 25174114;
        
        public const int ESCOMM_DATACRC_ERR = 25174115;
        
        public const int ESCOMM_FXIMITATION_WARNING_ERR = 25174116;
        
        public const int ESCOMM_EVENT_COUNT_ERR = 25174122;
        
        public const int ESCOMM_EVENT_NUMBER_ERR = 25174123;
        
        public const int ESCOMM_EVENT_CONFLICT_ERR = 25174124;
        
        public const int ESCOMM_EVENT_TIMEOUT_ERR = 25174125;
        
        public const int ESCOMM_RUNWRITE_FILE_NOTFOUND_ERR = 25174128;
        
        public const int ESCOMM_RECEIVED_MULTI_RESPONSE_ERR = 25174129;
        
        public const int ESCOMM_OTHER_PC_CONNECTION_ERR = 25174130;
        
        public const int ESCOMM_CPULIST_COUNT_OVER_ERR = 25174131;
        
        public const int ESCOMM_CONNECT_OTHER_SYSTEM_DIAGNOSIS_ERR = 25174132;
        
        public const int ESCOMM_RESTORE_OPTION_ERR = 25174133;
        
        public const int ESCOMM_INTELLIERRORLOG_NUMBER_ERR = 25174134;
        
        public const int ESCOMM_INTELLIERRORLOG_FORMATVERSION_ERR = 25174135;
        
        public const int ESCOMM_CHANGE_COUNT_ERR = 25174136;
        
        public const int ESCOMM_ARGUMENTPOINTER_NULL_ERR = 25174137;
        
        public const int ESCOMM_SFC_INFOMATION_STATUS_ERR = 25174144;
        
        public const int ESCOMM_SFC_CHANGE_BLOCK_STATUS_ERR = 25174145;
        
        public const int ESCOMM_INTERNAL_MEMORY_WRITE_STATUS_ERR = 25174146;
        
        public const int ESCOMM_LOGGING_ID_ERR = 25174147;
        
        public const int ESCOMM_FTPSERVER_NAME_ERR = 25174148;
        
        public const int ESCOMM_FTPSERVER_LOGIN_NAME_ERR = 25174149;
        
        public const int ESCOMM_FTPSERVER_PASSWORD_ERR = 25174150;
        
        public const int ESCOMM_FTPSERVER_DIRECTORYPATH_ERR = 25174151;
        
        public const int ESCOMM_FTPSERVER_TRANSFER_MODE_ERR = 25174152;
        
        public const int ESCOMM_MEMORY_WRITE_ERR = 25174153;
        
        public const int ESCOMM_PROTECT_CHANGE_ERR = 25174160;
        
        public const int ESCOMM_SECKEY_NOT_ENTRY_ERR = 25174161;
        
        public const int ESCOMM_SECKEY_ALREADY_ENTRY_ERR = 25174162;
        
        public const int ESCOMM_SECKEY_NOT_CODE_ERR = 25174163;
        
        public const int ESCOMM_SECKEY_SESSION_ERR = 25174164;
        
        public const int ESCOMM_SECKEY_SESSION_NOT_ERR = 25174165;
        
        public const int ESCOMM_SECKEY_UNREQUITED_ERR = 25174166;
        
        public const int ESCOMM_SINGLECOMMUNICATIONTEST_ERR = 25174167;
        
        public const int ESCOMM_COMMON_HEADER_DATA_ERR = 25174168;
        
        public const int ESCOMM_ERRORCLEAR_MODE_ERR = 25174169;
        
        public const int ESCOMM_SECKEY_VERSION_ERR = 25174170;
        
        public const int ESCOMM_SECKEY_ALGORITHM_ERR = 25174171;
        
        public const int ESCOMM_SECKEY_INFOMATION_ERR = 25174172;
        
        public const int ESCOMM_SECKEY_TARGETAREA_ERR = 25174173;
        
        public const int ESCOMM_SECKEY_TIMEZONE_ERR = 25174174;
        
        public const int ESCOMM_SECKEY_ARG_DISAGREEMENT = 25174175;
        
        public const int ESCOMM_CLEAR_KIND_ERR = 25174176;
        
        public const int ESCOMM_START_HISTORY_NUMBER_ERR = 25174177;
        
        public const int ESCOMM_PROGRAMRUNWRITE_CRC_ERR = 25174178;
        
        public const int ESCOMM_PROGRAMRUNWRITE_FILEREGIST_ERR = 25174179;
        
        public const int ESCOMM_SLOTNUMBER_ERR = 25174180;
        
        public const int ESCOMM_ERRORINFORMATION_FAIL_ERR = 25174181;
        
        public const int ESCOMM_OFFSET_ADDRESS_ERR = 25174182;
        
        public const int ESCOMM_LABELDATABASE_ERR = 25174183;
        
        public const int ESCOMM_EVENTHISTORY_ADDRESS_ERR = 25174184;
        
        public const int ESCOMM_EVENTHISTORY_DATASIZE_ERR = 25174185;
        
        public const int ESCOMM_STATIONNETWORK_COMMAND_ERR = 25174186;
        
        public const int ESCOMM_EXTENDNAME_TOOLONG = 25174187;
        
        public const int ESCOMM_SECRITY_VERSION_ERR = 25174189;
        
        public const int ESCOMM_USER_AUTHENTICATION_PASSWORD_ERR = 25174190;
        
        public const int ESCOMM_USER_AUTHENTICATION_ACCESSLEVEL_ERR = 25174191;
        
        public const int ESCOMM_OFFMON_FILE_FORMAT_ERROR = 25174192;
        
        public const int ESCOMM_OFFMON_INVALID_ACCESS_ERROR = 25174193;
        
        public const int ESCOMM_ALREADY_OPEN_ERR = 25198593;
        
        public const int ESCOMM_CHANNEL_NUMBER_ERR = 25198594;
        
        public const int ESCOMM_DRIVER_NOT_RUN_ERR = 25198595;
        
        public const int ESCOMM_CREATE_OVERLAPEVENT_ERR = 25198596;
        
        public const int ESCOMM_CREATE_MUTEX_ERR = 25198597;
        
        public const int ESCOMM_SOCKETOBJECT_CREATE_ERR = 25198598;
        
        public const int ESCOMM_SOCKET_CREATE_ERR = 25198599;
        
        public const int ESCOMM_SOCKET_CONNECT_ERR = 25198600;
        
        public const int ESCOMM_OPEN_COMM_ERR = 25198601;
        
        public const int ESCOMM_SET_BUFFER_SIZE_ERR = 25198602;
        
        public const int ESCOMM_GET_COMM_ERR = 25198603;
        
        public const int ESCOMM_SET_COMM_ERR = 25198604;
        
        public const int ESCOMM_SET_TIMEOUT_ERR = 25198605;
        
        public const int ESCOMM_SHAREDMEMORY_OPEN_ERR = 25198606;
        
        public const int ESCOMM_ALREADY_CLOSE_ERR = 25198849;
        
        public const int ESCOMM_CLOSE_COMM_ERR = 25198850;
        
        public const int ESCOMM_DRIVER_CLOSE_ERR = 25198851;
        
        public const int ESCOMM_OVERLAPPEDEVENT_CLOSE_ERR = 25198852;
        
        public const int ESCOMM_CLOSE_MUTEX_ERR = 25198853;
        
        public const int ESCOMM_CLOSE_COM_ERR = 25198854;
        
        public const int ESCOMM_SEND_ERR = 25199105;
        
        public const int ESCOMM_MAX_BUFFSIZE_OVER_ERR = 25199106;
        
        public const int ESCOMM_CLEAR_QUE_ERR = 25199107;
        
        public const int ESCOMM_RECEIVE_ERR = 25199361;
        
        public const int ESCOMM_NOT_SEND_ERR = 25199362;
        
        public const int ESCOMM_MESSEGE_QUE_RECEIVE_ERR = 25199363;
        
        public const int ESCOMM_BUFFER_NOT_ENOUGH_ERR = 25199364;
        
        public const int ESCOMM_CHANGE_COMM_CONTROL_ERR = 25199617;
        
        public const int ESCOMM_FUNCTION_VALUE_ERR = 25199618;
        
        public const int ESCOMM_SET_FUNCTION_ERR = 25199619;
        
        public const int ESCOMM_NOT_OPEN_ERR = 25199620;
        
        public const int ESCOMM_COMBINATION_VALUE_ERR = 25199621;
        
        public const int ESCOMM_BAUDRATE_VALUE_ERR = 25199622;
        
        public const int ESCOMM_BITSIZE_VALUE_ERR = 25199623;
        
        public const int ESCOMM_PARITY_VALUE_ERR = 25199624;
        
        public const int ESCOMM_STOPBIT_VALUE_ERR = 25199625;
        
        public const int ESCOMM_VALUE_ERR = 25199626;
        
        public const int ESCOMM_TIMEOUT_ERR = 25199627;
        
        public const int ESCOMM_NOT_CONNECT_ERR = 25199628;
        
        public const int ESCOMM_ALREADY_CONNECT_ERR = 25199629;
        
        public const int ESCOMM_ATTACH_FAILED_ERR = 25199630;
        
        public const int ESCOMM_GET_MODEM_STATUS_ERR = 25199631;
        
        public const int ESCOMM_CD_SIGNAL_OFF_ERR = 25199632;
        
        public const int ESCOMM_TEL_PASSWORD_ERR = 25199633;
        
        public const int ESCOMM_TEL_ACCESS_ERR = 25199634;
        
        public const int ESCOMM_CALLBACK_INF_ERR = 25199635;
        
        public const int ESCOMM_CALLBACK_TELNUMBER_ERR = 25199636;
        
        public const int ESCOMM_CALLBACK_CANCEL_ERR = 25199637;
        
        public const int ESCOMM_USBD_LOAD_ERR = 25199873;
        
        public const int ESCOMM_USBD_OPEN_ERR = 25199874;
        
        public const int ESCOMM_USBD_SEND_ERR = 25199875;
        
        public const int ESCOMM_USBD_RECEIVE_ERR = 25199876;
        
        public const int ESCOMM_USBD_TIMEOUT_ERR = 25199877;
        
        public const int ESCOMM_USBD_INIT_ERR = 25199878;
        
        public const int ESCOMM_USBD_MISC_ERR = 25199879;
        
        public const int ESCOMM_SIM2_NOT_INSTALL_ERR = 25202688;
        
        public const int ESCOMM_SIM2_MANAGER_NOT_RUN = 25202689;
        
        public const int ESCOMM_SIM2_MANAGER_RUN_ERR = 25202690;
        
        public const int ESCOMM_SIM2_MANAGER_RUN_TIMEOUT = 25202691;
        
        public const int ESCOMM_SIM2_MANAGER_STOP_ERR = 25202692;
        
        public const int ESCOMM_SIM2_SIMRUN_RUN_ERR = 25202693;
        
        public const int ESCOMM_SIM2_SIMRUN_RUN_TIMEOUT = 25202694;
        
        public const int ESCOMM_SIM2_SIMRUN_STOP_ERR = 25202695;
        
        public const int ESCOMM_SIM2_LIMIT_PROCESS = 25202696;
        
        public const int ESCOMM_SIM2_LOADED_PROCESS = 25202697;
        
        public const int ESCOMM_SIM2_PROCESS_CONNECTED = 25202698;
        
        public const int ESCOMM_SIM2_OPEN_ERR = 25202699;
        
        public const int ESCOMM_SIM2_MANAGER_CONNECTED = 25202700;
        
        public const int ESCOMM_SIM2_NOTSUPPORTCMD_ARG_ERR = 25202701;
        
        public const int ESCOMM_SIM2_NOTSUPPORTCMD_FILE_ACCESS_ERR = 25202702;
        
        public const int ESCOMM_SIM2_NOTSUPPORTCMD_CSV_SYNTAX_ERR = 25202703;
        
        public const int ESCOMM_SIM2_ARRAY_COUNT_ERR = 25202704;
        
        public const int ESCOMM_SIM2_BOOT_ENGINE_COUNT_ERR = 25202705;
        
        public const int ESCOMM_SIM2_SIMRUN_ATTACH = 25202720;
        
        public const int ESCOMM_SIM2_LIMIT_PROCESS_FX = 25202721;
        
        public const int ESCOMM_SIM2_DUPLICATE_PROCESS_FX = 25202722;
        
        public const int ESCOMM_SMMS_NOT_INSTALL_ERR = 25203201;
        
        public const int ESCOMM_SMMS_MANAGER_CONNECT_ERR = 25203202;
        
        public const int ESCOMM_SMMS_MANAGER_NOT_RUN_ERR = 25203203;
        
        public const int ESCOMM_SMMS_MANAGER_START_ERR = 25203204;
        
        public const int ESCOMM_SMMS_ALREADY_START_ERR = 25203205;
        
        public const int ESCOMM_SMMS_TELEGRAM_ERR = 25203206;
        
        public const int ESCOMM_MTS_NOT_INSTALL_ERR = 25203457;
        
        public const int ESCOMM_MTS_MANAGER_CONNECT_ERR = 25203458;
        
        public const int ESCOMM_MTS_MANAGER_NOT_RUN_ERR = 25203459;
        
        public const int ESCOMM_MTS_MANAGER_START_ERR = 25203460;
        
        public const int ESCOMM_MTS_ALREADY_START_ERR = 25203461;
        
        public const int ESCOMM_MTS_TELEGRAM_ERR = 25203462;
        
        public const int ESCOMM_MTS_ENGINE_LIMIT_ERR = 25203463;
        
        public const int ESCOMM_MTS_MANAGER_MUTEX_TIMEOUT_ERR = 25203464;
        
        public const int ESCOMM_MTS_SYSTEMNO_ERR = 25203465;
        
        public const int ESCOMM_MTS_ENGINE_ERR = 25203489;
        
        public const int ESCOMM_MTS_ENGINE_NOT_FOUND_ERR = 25203490;
        
        public const int ESCOMM_MTS_SYS_ENGINE_START_ERR = 25203504;
        
        public const int ESCOMM_MTS_SYS_ENGINE_LIMIT_ERR = 25203505;
        
        public const int ESCOMM_MTS_SYS_ENGINE_PAUSE_ERR = 25203506;
        
        public const int ESCOMM_MTS_SYS_CTRLNUM_USED_ERR = 25203507;
        
        public const int ESCOMM_MTS_SYS_ENGINE_STOP_ERR = 25203508;
        
        public const int ESCOMM_MTS_SYS_PROCECC_CONNECTED = 25203509;
        
        public const int ESCOMM_MTS_SYS_ENGINE_NOT_FOUND_ERR = 25203510;
        
        public const int ESCOMM_MTS_SYS_ENGINE_RESET_ERR = 25203511;
        
        public const int ESMON_REQUEST_BUFFER_ERR = 33554433;
        
        public const int ESMON_SHAREMEM_ERR = 33554434;
        
        public const int ESMON_MEMORYSLOT_ERR = 33554435;
        
        public const int EMON_NEW_MEMORY_ERR = 33554436;
        
        public const int ESMON_NEW_MEMORY_ERR = 33554436;
        
        public const int ESMON_ERR_DEVICE_NOTREGIST = 33554437;
        
        public const int ESMON_LOGGERSTOP_ERR = 33554438;
        
        public const int ESMON_NO_GET_CURVALUE = 33554448;
        
        public const int ESDB_SUCCESS = 0;
        
        public const uint ESDB_FALUT = 4294967295U;
        
        public const int ESDB_COMMAND_ERR = 50331649;
        
        public const int ESDB_ALLOCATE_MEMORY_ERR = 50331650;
        
        public const int ESDB_LOCK_MEMORY_ERR = 50331651;
        
        public const int ESDB_LOAD_DLL_ERR = 50331652;
        
        public const int ESDB_HANDLE_ERR = 50331653;
        
        public const int ESDB_CREATE_FILE_ERR = 50397185;
        
        public const int ESDB_OPEN_FILE_ERR = 50397186;
        
        public const int ESDB_BUFFER_SIZE_ERR = 50397187;
        
        public const int ESDB_SIL_SYNTAX_ERR = 50397188;
        
        public const int ESDB_FILE_NAME_LENGTH_ERR = 50397189;
        
        public const int ESDB_FIND_FILE_ERR = 50397190;
        
        public const int ESDB_FILE_STRUCTURE_ERR = 50397191;
        
        public const int ESDB_FILE_EXIST_ERR = 50397192;
        
        public const int ESDB_FILE_NONEXIST_ERR = 50397193;
        
        public const int ESDB_FILE_DELETE_ERR = 50397194;
        
        public const int ESDB_PROJECT_REOPEN_ERR = 50397195;
        
        public const int ESDB_FILE_NAME_ERR = 50397196;
        
        public const int ESDB_FILE_READ_ERR = 50397197;
        
        public const int ESDB_FILE_WRITE_ERR = 50397198;
        
        public const int ESDB_FILE_SEEK_ERR = 50397199;
        
        public const int ESDB_FILE_CLOSE_ERR = 50397200;
        
        public const int ESDB_FOLDER_MAKE_ERR = 50397201;
        
        public const int ESDB_FILE_COPY_ERR = 50397202;
        
        public const int ESDB_PROJECT_NAME_LENGTH_ERR = 50397203;
        
        public const int ESDB_PROJECT_TYPE_ERR = 50397204;
        
        public const int ESDB_FILE_TYPE_ERR = 50397205;
        
        public const int ESDB_SUB_FILE_TYPE_ERR = 50397206;
        
        public const int ESDB_NOT_ENOUGH_DISK_SPACE_ERR = 50397207;
        
        public const int ESDB_UNKNOWN_ERR = 67108863;
        
        public const int ESDB_PRODUCT_REOPEN_ERR = 50462722;
        
        public const int ESDB_PRODUCT_NONOPEN_ERR = 50462723;
        
        public const int ESDB_PRODUCT_NONEXTRACT_ERR = 50462724;
        
        public const int ESDB_PRODUCT_PRAM_ERR = 50462736;
        
        public const int ESDB_PRODUCT_LANGUAGE_ERR = 50462737;
        
        public const int ESDB_PRODUCT_MAKER_ERR = 50462738;
        
        public const int ESDB_PRODUCT_CLASS_ERR = 50462739;
        
        public const int ESDB_PRODUCT_SILSQL_ERR = 50462740;
        
        public const int ESDB_PRODUCT_SIL_ERR = 50462741;
        
        public const int ESDB_PRODUCT_FIELDKEY_ERR = 50462742;
        
        public const int ESDB_PRODUCT_REQUERY_ERR = 50462800;
        
        public const int ESDB_PRODUCT_GETVALUE_ERR = 50462816;
        
        public const int ESDB_PRODUCT_EOF_ERR = 50462817;
        
        public const int ESDB2_SUCCESS = 0;
        
        public const int ESDB2_MEMORYALLOC_ERR = 50528257;
        
        public const int ESDB2_MODEWRONG_ERR = 50528258;
        
        public const int ESDB2_STRUCTNOTENOUGH_ERR = 50528259;
        
        public const int ESDB2_BUFFERNOTENOUGH_ERR = 50528260;
        
        public const int ESDB2_PATHNAMEWRONG_ERR = 50528261;
        
        public const int ESDB2_FILENAMEWRONG_ERR = 50528262;
        
        public const int ESDB2_RECORDIDMAXOVER_ERR = 50528263;
        
        public const int ESDB2_USERNAMEWRONG_ERR = 50528513;
        
        public const int ESDB2_PASSWORDWRONG_ERR = 50528514;
        
        public const int ESDB2_PASSWORDNOTMATCH_ERR = 50528515;
        
        public const int ESDB2_USERRELOGIN_ERR = 50528516;
        
        public const int ESDB2_USERNOTLOGIN_ERR = 50528517;
        
        public const int ESDB2_USEREXIST_ERR = 50528518;
        
        public const int ESDB2_USERNOTEXIST_ERR = 50528519;
        
        public const int ESDB2_USERADDFAIL_ERR = 50528520;
        
        public const int ESDB2_USERCOUNTMAXOVER_ERR = 50528521;
        
        public const int ESDB2_USEREXISTINSCRAPUSER_ERR = 50528522;
        
        public const int ESDB2_USEREXISTINALIVEUSER_ERR = 50528523;
        
        public const int ESDB2_PASSWORDCHANGENOTPERMIT_ERR = 50528524;
        
        public const int ESDB2_NOTGETRIGHTERECORD_ERR = 50528525;
        
        public const int ESDB2_SETUSERMANAGEDPROJECT_ERR = 50528526;
        
        public const int ESDB2_USERMULTIEXIST_ERR = 50528527;
        
        public const int ESDB2_CANNOTDELETECURRENTUSER_ERR = 50528528;
        
        public const int ESDB2_ADMINISTRATOR_ERR = 50528529;
        
        public const int ESDB2_LOGINUSEREXIST_ERR = 50528530;
        
        public const int ESDB2_RESETSECURITYMODEUSER_ERR = 50528531;
        
        public const int ESDB2_SECURITYLEVELNAMEWRONG_ERR = 50528769;
        
        public const int ESDB2_SECURITYLEVELRANKOVER_ERR = 50528770;
        
        public const int ESDB2_SECURITYLEVELRANKEXIST_ERR = 50528771;
        
        public const int ESDB2_SECURITYLEVELMULTIEXIST_ERR = 50528772;
        
        public const int ESDB2_SECURITYLEVELEXISTALIVE_ERR = 50528773;
        
        public const int ESDB2_SECURITYLEVELEXISTSCRAP_ERR = 50528774;
        
        public const int ESDB2_SECURITYLEVELNOTEXIST_ERR = 50528775;
        
        public const int ESDB2_SECURITYLEVELEXIST_ERR = 50528776;
        
        public const int ESDB2_USEREXISTATSECURITYLEVEL_ERR = 50528777;
        
        public const int ESDB2_SECURITYLEVELCOUNTMAXOVER_ERR = 50528778;
        
        public const int ESDB2_SETTINGPERMISSION_ERR = 50528779;
        
        public const int ESDB2_SECURITYLEVELADDFAIL_ERR = 50528780;
        
        public const int ESDB2_NOTADMINPERMISSION_ERR = 50528781;
        
        public const int ESDB2_PROJECTOPERATIONNOTPERMIT_ERR = 50528782;
        
        public const int ESDB2_USERMANAGEMENTNOTPERMIT_ERR = 50528783;
        
        public const int ESDB2_ADMINISTRATORS_ERR = 50528784;
        
        public const int ESDB2_DSTSECURITYLEVELNOTPERMIT_ERR = 50528785;
        
        public const int ESDB2_WORKSPACEHOMEEXIST_ERR = 50529025;
        
        public const int ESDB2_WORKSPACEHOMENOTEXIST_ERR = 50529026;
        
        public const int ESDB2_WORKSPACEHOMEREOPEN_ERR = 50529027;
        
        public const int ESDB2_WORKSPACEHOMENOTOPEN_ERR = 50529028;
        
        public const int ESDB2_WORKSPACEHOMEOPEN_ERR = 50529029;
        
        public const int ESDB2_WORKSPACENAMEWRONG_ERR = 50529281;
        
        public const int ESDB2_WORKSPACEEXIST_ERR = 50529282;
        
        public const int ESDB2_WORKSPACEMULTIEXIST_ERR = 50529283;
        
        public const int ESDB2_WORKSPACENOTEXIST_ERR = 50529284;
        
        public const int ESDB2_WORKSPACEREOPEN_ERR = 50529285;
        
        public const int ESDB2_WORKSPACENOTOPEN_ERR = 50529286;
        
        public const int ESDB2_WORKSPACEADDFAIL_ERR = 50529287;
        
        public const int ESDB2_WORKSPACEOPEN_ERR = 50529288;
        
        public const int ESDB2_PROJECTNAMEWRONG_ERR = 50529537;
        
        public const int ESDB2_PROJECTEXIST_ERR = 50529538;
        
        public const int ESDB2_PROJECTMULTIEXIST_ERR = 50529539;
        
        public const int ESDB2_PROJECTNOTEXIST_ERR = 50529540;
        
        public const int ESDB2_PROJECTREOPEN_ERR = 50529541;
        
        public const int ESDB2_PROJECTNOTOPEN_ERR = 50529542;
        
        public const int ESDB2_NOTOPENUSERMANEGEDPROJECT_ERR = 50529543;
        
        public const int ESDB2_PROJECTADDFAIL_ERR = 50529544;
        
        public const int ESDB2_PROJECTOPEN_ERR = 50529545;
        
        public const int ESDB2_SECURITYMODEPROJECTOPEN_ERR = 50529546;
        
        public const int ESDB2_PROJECTCONVERT_ERR = 50529547;
        
        public const int ESDB2_NOTSECURITYMODEPROJECTRELATEDLABEL_ERR = 50529548;
        
        public const int ESDB2_PROJECTDATANAMEWRONG_ERR = 50529793;
        
        public const int ESDB2_PROJECTDATAEXIST_ERR = 50529794;
        
        public const int ESDB2_PROJECTDATANOTEXIST_ERR = 50529795;
        
        public const int ESDB2_PROJECTDATAMULTIEXIST_ERR = 50529796;
        
        public const int ESDB2_PROJECTDATANOTSCRAP_ERR = 50529797;
        
        public const int ESDB2_PROJECTDATAADDFAIL_ERR = 50529798;
        
        public const int ESDB2_HDBFILEREADFAIL_ERR = 50529799;
        
        public const int ESDB2_HDBFILEWRITEFAIL_ERR = 50529800;
        
        public const int ESDB2_HDBFILEDELETEFAIL_ERR = 50529801;
        
        public const int ESDB2_HDBFILERENAMEFAIL_ERR = 50529802;
        
        public const int ESDB2_STARTREADWRITEPROJECTDATANOTCALLED_ERR = 50529803;
        
        public const int ESDB2_PROJECTDATACHECKOUTED_ERR = 50530049;
        
        public const int ESDB2_PROJECTDATANOTCHECKOUTED_ERR = 50530050;
        
        public const int ESDB2_CHECKOUTMULTIEXIST_ERR = 50530051;
        
        public const int ESDB2_CHECKOUTPROJECTDATAEXIST_ERR = 50530052;
        
        public const int ESDB2_CHECKINOUTDIFF_ERR = 50530053;
        
        public const int ESDB2_CHECKOUTPROJECTDATAWITHFILE_ERR = 50530054;
        
        public const int ESDB2_PROJECTDATAPROTECTIONNOTEXIST_ERR = 50530305;
        
        public const int ESDB2_PROJECTDATAPROTECTIONMULTIEXIST_ERR = 50530306;
        
        public const int ESDB2_PROJECTDATAPROTECTIONEXIST_ERR = 50530307;
        
        public const int ESDB2_DATASAVENOTPERMIT_ERR = 50530308;
        
        public const int ESDB2_DATAVIEWNOTPERMIT_ERR = 50530309;
        
        public const int ESDB2_DATAEDITNOTPERMIT_ERR = 50530310;
        
        public const int ESDB2_DATALISTVIEWNOTPERMIT_ERR = 50530311;
        
        public const int ESDB2_DATAREADNOTPERMIT_ERR = 50530312;
        
        public const int ESDB2_DATAWRITENOTPERMIT_ERR = 50530313;
        
        public const int ESDB2_DATACREATENOTPERMIT_ERR = 50530314;
        
        public const int ESDB2_HISTORYCOMMENTWRONG_ERR = 50530561;
        
        public const int ESDB2_HISTORYNOTEXIST_ERR = 50530562;
        
        public const int ESDB2_HISTORYMULTIEXIST_ERR = 50530563;
        
        public const int ESDB2_HISTORYLATEST_ERR = 50530564;
        
        public const int ESDB2_LABELOPERATIONNOTPERMIT_ERR = 50530565;
        
        public const int ESDB2_HISTORYIDMAXOVER_ERR = 50530566;
        
        public const int ESDB2_STOREDHISTORYNOTEXIST_ERR = 50530567;
        
        public const int ESDB2_STOREDHISTORYMULTIEXIST_ERR = 50530568;
        
        public const int ESDB2_LABELNAMEWRONG_ERR = 50530817;
        
        public const int ESDB2_LABELCOMMENTWRONG_ERR = 50530818;
        
        public const int ESDB2_LABELNOTEXIST_ERR = 50530819;
        
        public const int ESDB2_LABELMULTIEXIST_ERR = 50530820;
        
        public const int ESDB2_LABELIDMAXOVER_ERR = 50530821;
        
        public const int ESDB2_LINKLABELHISTORYEXIST_ERR = 50530822;
        
        public const int ESDB2_LINKLABELHISTORYNOTEXIST_ERR = 50530823;
        
        public const int ESDB2_LINKLABELHISTORYMULTIEXIST_ERR = 50530824;
        
        public const int ESDB2_XMLDBEXCLUSIVEOPEN_ERR = 50531073;
        
        public const int ESDB2_XMLDBOPENFAIL_ERR = 50531074;
        
        public const int ESDB2_XMLDBNOTSUPPORT_ERR = 50531075;
        
        public const int ESDB2_FILEOPENTIMEOUT_ERR = 50531076;
        
        public const int ESDB2_XMLDBBROKEN_ERR = 50531077;
        
        public const int ESDB2_FILEEXIST_ERR = 50531329;
        
        public const int ESDB2_FOLDEREXIST_ERR = 50531330;
        
        public const int ESDB2_FILENOTEXIST_ERR = 50531331;
        
        public const int ESDB2_FILECOPYFAIL_ERR = 50531332;
        
        public const int ESDB2_FOLDERNOTEXIST_ERR = 50531333;
        
        public const int ESDB2_FOLDERCOPYFAIL_ERR = 50531334;
        
        public const int ESDB2_FILEDELETEFAIL_ERR = 50531335;
        
        public const int ESDB2_FOLDERDELETEFAIL_ERR = 50531336;
        
        public const int ESDB2_FILEMAKEFAIL_ERR = 50531337;
        
        public const int ESDB2_FOLDERMAKEFAIL_ERR = 50531338;
        
        public const int ESDB2_FILERENAMEFAIL_ERR = 50531339;
        
        public const int ESDB2_FOLDERRENAMEFAIL_ERR = 50531340;
        
        public const int ESDB2_SETATTRIBUTEFAIL_ERR = 50531341;
        
        public const int ESDB2_FILEATTRIBUTEUNABLEWRITE_ERR = 50531342;
        
        public const int ESDB2_CREATETEMPDIRECTORY_ERR = 50531343;
        
        public const int ESDB2_DELETETEMPDIRECTORY_ERR = 50531344;
        
        public const int ESDB2_GETVOLUMEINFORMATION_ERR = 50531345;
        
        public const int ESDB2_DIRECTORYEXCLUSION_ERR = 50531346;
        
        public const int ESDB2_NOTOPENDUPFILEENVIRONMENT_ERR = 50531347;
        
        public const int ESDB2_COMPRESSFILE_ERR = 50531348;
        
        public const int ESDB2_DECOMPRESSFILE_ERR = 50531349;
        
        public const int ESDB2_GENERALEXCLUSION_ERR = 50531350;
        
        public const int ESDB2_NOTGENERALEXCLUSION_ERR = 50531351;
        
        public const int ESDB2_FATALFILEDELETE_ERR = 50531354;
        
        public const int ESDB2_EXPORTPROJECTFAIL_ERR = 50531585;
        
        public const int ESDB2_IMPROTPROJECTFAIL_ERR = 50531586;
        
        public const int ESDB2_EXPORTFILENAMEWRONG_ERR = 50531587;
        
        public const int ESDB2_IMPORTFILENOTEXIST_ERR = 50531588;
        
        public const int ESDB2_PROJECTXMLDBNOTEXIST_ERR = 50531589;
        
        public const int ESDB2_PROJECTRECORDWRONGINIMPORTFILE_ERR = 50531590;
        
        public const int ESDB2_EXPROTFILEOVERMAXSIZE_ERR = 50531591;
        
        public const int ESDB2_FILESPLIT_ERR = 50531352;
        
        public const int ESDB2_FILECONCATENATE_ERR = 50531353;
        
        public const int ESDB2_TOOLARGESPLITSIZE_ERR = 50531592;
        
        public const int ESDB2_TOOMANYNUMBERSOFSPLITEXPORTFILES_ERR = 50531593;
        
        public const int ESDB2_NOTEXISTALLSPLITIMPORTFILES_ERR = 50531594;
        
        public const int ESDB2_KEYCODEWRONG_ERR = 50531841;
        
        public const int ESDB2_KEYNAMEWRONG_ERR = 50531842;
        
        public const int ESDB2_KEYDATEWRONG_ERR = 50531843;
        
        public const int ESDB2_SECURITYKEYNOTEXIST_ERR = 50531844;
        
        public const int ESDB2_SECURITYKEYMULTIEXIST_ERR = 50531845;
        
        public const int ESDB2_SECURITYKEYADDFAIL_ERR = 50531846;
        
        public const int ESDB2_SECURITYKEYNOTMATCH_ERR = 50531847;
        
        public const int ESDB2_SECURITYKEYNOTAUTHENTICATION_ERR = 50531848;
        
        public const int ESDB2_PRODUCT_REGISTKEY_OPEN_ERR = 50593793;
        
        public const int ESDB2_PRODUCT_REGISTKEY_GETVAL_ERR = 50593794;
        
        public const int ESDB2_PRODUCT_MEMORY_ALLOC_ERR = 50593795;
        
        public const int ESDB2_PRODUCT_SETLANGUAGE_ERR = 50593796;
        
        public const int ESDB2_PRODUCT_DBFILEOPEN_ERR = 50593797;
        
        public const int ESDB2_PRODUCT_DEFPARAMOPEN_ERR = 50593798;
        
        public const int ESDB2_PRODUCT_SETDEFTYPE_ERR = 50593799;
        
        public const int ESDB2_PRODUCT_STRUCT_SHORT_ERR = 50593800;
        
        public const int ESDB2_PRODUCT_ARGUMENT_ERR = 50593801;
        
        public const int ESDB2_PRODUCT_REOPEN_ERR = 50593802;
        
        public const int ESDB2_PRODUCT_NONOPEN_ERR = 50593803;
        
        public const int ESDB2_PRODUCT_SQLSTRING_ERR = 50593804;
        
        public const int ESDB2_PRODUCT_NOT_INITIALIZED_ERR = 50593805;
        
        public const int ESDB_INIT_ERR = 67043328;
        
        public const int ESDB_NONINIT_ERR = 67043329;
        
        public const int ESDB_REINIT_ERR = 67043330;
        
        public const int ESDB_CREATEWORKSPACE_ERR = 67043331;
        
        public const int ESDB_CREATEDATABASE_ERR = 67043332;
        
        public const int ESDB_CREATERECORDSET_ERR = 67043333;
        
        public const int ESDB_CLOSEDATABASE_ERR = 67043334;
        
        public const int ESDB_CLOSERECORDSET_ERR = 67043335;
        
        public const int ESDB_NONDATABASEOPEN_ERR = 67043336;
        
        public const int ESDB_NONRECORDSETOPEN_ERR = 67043337;
        
        public const int ESDB_TABLEINFO_ERR = 67043338;
        
        public const int ESDB_FIELDINFO_ERR = 67043339;
        
        public const int ESDB_RELATIONINFO_ERR = 67043340;
        
        public const int ESDB_LANGUAGEINFO_ERR = 67043341;
        
        public const int ESDB_MAKERINFO_ERR = 67043342;
        
        public const int ESDB_OPENDATABASEINFO_ERR = 67043343;
        
        public const int ESDB_OPENBINARY_ERR = 67043344;
        
        public const int ESDB_DBTABLEUSE_ERR = 67043345;
        
        public const int ESDB_TERMINATE_ERR = 67043346;
        
        public const int ESDB_MOVERECORD_ERR = 67043584;
        
        public const int ESDB_RECORDCOUNT_ERR = 67043585;
        
        public const int ESDB_GETFIELDVALUE_ERR = 67043600;
        
        public const int ESDB_SETFIELDVALUE_ERR = 67043601;
        
        public const int ESDB_INIT_DAO_ERR = 67043602;
        
        public const int ESCNV_SUCCESS = 0;
        
        public const int ESCNV_NO_COMMAND_ERR = 67108865;
        
        public const int ESCNV_MEMORY_LOCK_ERR = 67108866;
        
        public const int ESCNV_MEMORY_ALLOC_ERR = 67108867;
        
        public const int ESCNV_LOAD_ERR = 67108868;
        
        public const int ESCNV_RESOURCE_ERR = 67108869;
        
        public const int ESCNV_TOPOBJ_CALL_ERR = 67108870;
        
        public const int ESCNV_TYPE_TRANSOBJ_ERR = 67108871;
        
        public const int ESCNV_SIGNAL_TABLE_ERR = 67108872;
        
        public const int ESCNV_PCODE_LENGTH_ERR = 67109120;
        
        public const int ESCNV_PCODE_DATA_ERR = 67109121;
        
        public const int ESCNV_PCODE_DATA_END = 67109122;
        
        public const int ESCNV_ERR = 83886079;
        
        public const int ESCNV_PM_NONE_ERR = 67174401;
        
        public const int ESCNV_PM_END_ERR = 67174402;
        
        public const int ESCNV_PM_NONENTRY_ERR = 67174403;
        
        public const int ESCNV_PM_DATA_ERR = 67174404;
        
        public const int ESCNV_PM_FORMAT_ERR = 67174405;
        
        public const int ESCNV_PM_STEP_ERR = 67174406;
        
        public const int ESCNV_PM_AREA_ERR = 67174407;
        
        public const int ESCNV_PM_PCQ_ERR = 67174408;
        
        public const int ESCNV_MP_NONE_ERR = 67178497;
        
        public const int ESCNV_MP_END_ERR = 67178498;
        
        public const int ESCNV_MP_ERR = 67178499;
        
        public const int ESCNV_MP_AREA_ERR = 67178500;
        
        public const int ESCNV_MP_PCQ_ERR = 67178501;
        
        public const int ESCNV_MP_NONENTRY_ERR = 67178502;
        
        public const int ESCNV_TP_NONE_ERR = 67239937;
        
        public const int ESCNV_TP_NONENTRY_ERR = 67239938;
        
        public const int ESCNV_TP_INSTRUCTION_ERR = 67239939;
        
        public const int ESCNV_TP_DEVICE_ERR = 67239940;
        
        public const int ESCNV_TP_DEVICENO_ERR = 67239941;
        
        public const int ESCNV_TP_CONVERT_ERR = 67239942;
        
        public const int ESCNV_TP_DATA_ERR = 67239943;
        
        public const int ESCNV_TP_SFC_ACTION_ERR = 67239944;
        
        public const int ESCNV_TP_SFC_MOVEINFO_ERR = 67239945;
        
        public const int ESCNV_TP_LINE_STATE_ERR = 67239946;
        
        public const int ESCNV_TP_POINTER_STATE_ERR = 67239947;
        
        public const int ESCNV_TP_NOTE_ERR = 67239948;
        
        public const int ESCNV_TP_COMMENT_ERR = 67239949;
        
        public const int ESCNV_TP_PCQ_ERR = 67239950;
        
        public const int ESCNV_TP_ESCAPE_SEQUENCE_ERR = 67239951;
        
        public const int ESCNV_TP_ZERO_DIVISION_ERR = 67239952;
        
        public const int ESCNV_TP_LABEL_ERR = 67239953;
        
        public const int ESCNV_TP_INSTRUCTION_SAFETY_ERR = 67239954;
        
        public const int ESCNV_TP_INSTRUCTION_GENERAL_ERR = 67239955;
        
        public const int ESCNV_TP_DEVICE_SAFETY_ERR = 67239956;
        
        public const int ESCNV_TP_DEVICE_GENERAL_ERR = 67239957;
        
        public const int ESCNV_TP_OUT_SAFETY_TIMER_SETTING_ERR = 67239958;
        
        public const int ESCNV_TP_OUT_GENERAL_TIMER_SETTING_ERR = 67239968;
        
        public const int ESCNV_TP_DEVICE_LOCALE_ERR = 67239969;
        
        public const int ESCNV_PT_NONE_ERR = 67244033;
        
        public const int ESCNV_PT_NONENTRY_ERR = 67244034;
        
        public const int ESCNV_PT_INSTRUCTION_ERR = 67244035;
        
        public const int ESCNV_PT_DEVICE_ERR = 67244036;
        
        public const int ESCNV_PT_DATA_ERR = 67244037;
        
        public const int ESCNV_PT_AREA_ERR = 67244038;
        
        public const int ESCNV_PT_PCQ_ERR = 67244039;
        
        public const int ESCNV_PT_DEVICENO_ERR = 67244040;
        
        public const int ESCNV_PT_COMMENT_ERR = 67244041;
        
        public const int ESCNV_PT_REVERSECONVERT_ERR = 67244042;
        
        public const int ESCNV_CP_NONE_ERR = 67305473;
        
        public const int ESCNV_CP_CIRCUIT_ERR = 67305474;
        
        public const int ESCNV_CP_CIRCUIT_OVER_ERR = 67305475;
        
        public const int ESCNV_CP_TURN_ERR = 67305476;
        
        public const int ESCNV_CP_PCQ_ERR = 67305477;
        
        public const int ESCNV_PC_NONE_ERR = 67309569;
        
        public const int ESCNV_PC_DATA_ERR = 67309570;
        
        public const int ESCNV_PC_CIRCUIT_ERR = 67309571;
        
        public const int ESCNV_PC_CIRCUIT_OVER_ERR = 67309572;
        
        public const int ESCNV_PC_FATAL_ERR = 67309573;
        
        public const int ESCNV_PC_BLOCK_ERR = 67309574;
        
        public const int ESCNV_PC_BLOCK_SEARCH_ERR = 67309575;
        
        public const int ESCNV_PC_PCQ_ERR = 67309576;
        
        public const int ESCNV_CADP_DATA_ERR = 67371009;
        
        public const int ESCNV_CADP_TYPE_ERR = 67371010;
        
        public const int ESCNV_CADP_LIB_ERR = 67371011;
        
        public const int ESCNV_CADP_AREA_SHORT_ERR = 67371012;
        
        public const int ESCNV_CADP_END_ERR = 67371013;
        
        public const int ESCNV_CADP_INSTRUCTION_ERR = 67371014;
        
        public const int ESCNV_CADP_DEVICE_ERR = 67371015;
        
        public const int ESCNV_CADP_OVER_ERR = 67371016;
        
        public const int ESCNV_CADP_CIRCUIT_OVER_ERR = 67371017;
        
        public const int ESCNV_CADP_TURN_ERR = 67371018;
        
        public const int ESCNV_CADP_CIRCUIT_ERR = 67371019;
        
        public const int ESCNV_CADP_SFC_ERR = 67371020;
        
        public const int ESCNV_CADP_LIST_ERR = 67371021;
        
        public const int ESCNV_CADP_COMMENT_ERR = 67371022;
        
        public const int ESCNV_CADP_STATE_ERR = 67371023;
        
        public const int ESCNV_CADP_MISC_ERR = 67371024;
        
        public const int ESCNV_PCAD_DATA_ERR = 67375105;
        
        public const int ESCNV_PCAD_TYPE_ERR = 67375106;
        
        public const int ESCNV_PCAD_LIB_ERR = 67375107;
        
        public const int ESCNV_PCAD_NODATA_ERR = 67375108;
        
        public const int ESCNV_PCAD_AREA_SHORT_ERR = 67375109;
        
        public const int ESCNV_PCAD_END_ERR = 67375110;
        
        public const int ESCNV_PCAD_INSTRUCTION_ERR = 67375111;
        
        public const int ESCNV_PCAD_DEVICE_ERR = 67375112;
        
        public const int ESCNV_PCAD_OVER_ERR = 67375113;
        
        public const int ESCNV_PCAD_CIRCUIT_OVER_ERR = 67375114;
        
        public const int ESCNV_PCAD_TURN_ERR = 67375115;
        
        public const int ESCNV_PCAD_CIRCUIT_ERR = 67375116;
        
        public const int ESCNV_PCAD_SFC_ERR = 67375117;
        
        public const int ESCNV_PCAD_LIST_ERR = 67375118;
        
        public const int ESCNV_PCAD_COMMENT_ERR = 67375119;
        
        public const int ESCNV_PCAD_STATE_ERR = 67375120;
        
        public const int ESCNV_PCAD_MISC_ERR = 67375121;
        
        public const int ESCNV_MICONP_PAREA_SHORT_ERR = 67764225;
        
        public const int ESCNV_MICONP_SAREA_SHORT_ERR = 67764226;
        
        public const int ESCNV_MICONP_CONVERT_ERR = 67764227;
        
        public const int ESCNV_MICONP_NOT_SFC_ERR = 67764228;
        
        public const int ESCNV_PMICON_STEP_NONE_ERR = 67768321;
        
        public const int ESCNV_PMICON_STEP_OVER_ERR = 67768322;
        
        public const int ESCNV_PMICON_TRAN_NONE_ERR = 67768323;
        
        public const int ESCNV_PMICON_TRAN_OVER_ERR = 67768324;
        
        public const int ESCNV_PMICON_CHAM_OVER_ERR = 67768325;
        
        public const int ESCNV_PMICON_CAPA_OVER_ERR = 67768326;
        
        public const int ESCNV_PMICON_NOT_SFC_ERR = 67768327;
        
        public const int ESCNV_SP_AREA_SHORT_ERR = 67829761;
        
        public const int ESCNV_SP_CONVERT_ERR = 67829762;
        
        public const int ESCNV_PS_SDEV_ERR = 67833857;
        
        public const int ESCNV_PS_STEP_ERR = 67833858;
        
        public const int ESCNV_PS_STEPNO_ERR = 67833859;
        
        public const int ESCNV_PS_LD_ERR = 67833860;
        
        public const int ESCNV_PS_RESOURCE_ERR = 67833861;
        
        public const int ESCNV_PS_SIZEX_ERR = 67833862;
        
        public const int ESCNV_PS_WORK_ERR = 67833863;
        
        public const int ESCNV_PS_SFC_CHAM_ERR = 67833864;
        
        public const int ESCNV_PS_BLK_SIZE_ERR = 67833865;
        
        public const int ESCNV_PS_NOT_SFC_ERR = 67833866;
        
        public const int ESCNV_TDEV_DATA_ERR = 67436545;
        
        public const int ESCNV_TDEV_DEVICE_OVER_ERR = 67436546;
        
        public const int ESCNV_TDEV_PCQ_ERR = 67436547;
        
        public const int ESCNV_TDEV_NONENTRY_ERR = 67436548;
        
        public const int ESCNV_TDEV_DATA_SAFETY_ERR = 67436549;
        
        public const int ESCNV_TDEV_DATA_GENERAL_ERR = 67436550;
        
        public const int ESCNV_DEVT_DEVCODE_ERR = 67440641;
        
        public const int ESCNV_DEVT_EXTCODE_ERR = 67440642;
        
        public const int ESCNV_DEVT_PCQ_ERR = 67440643;
        
        public const int ESCNV_DEVT_NONENTRY_ERR = 67440644;
        
        public const int ESCNV_TEDEV_DATA_ERR = 67444737;
        
        public const int ESCNV_TEDEV_DEVICE_OVER_ERR = 67444738;
        
        public const int ESCNV_TEDEV_PCQ_ERR = 67444739;
        
        public const int ESCNV_TEDEV_NONENTRY_ERR = 67444740;
        
        public const int ESCNV_TEDEV_DATA_SAFETY_ERR = 67444741;
        
        public const int ESCNV_TEDEV_DATA_GENERAL_ERR = 67444742;
        
        public const int ESCNV_EDEVT_DEVCODE_ERR = 67448833;
        
        public const int ESCNV_EDEVT_EXTCODE_ERR = 67448834;
        
        public const int ESCNV_EDEVT_DEVMOD_ERR = 67448835;
        
        public const int ESCNV_EDEVT_EXTMOD_ERR = 67448836;
        
        public const int ESCNV_EDEVT_PCQ_ERR = 67448837;
        
        public const int ESCNV_EDEVT_NONENTRY_ERR = 67448838;
        
        public const int ESCNV_TODEV_DATA_ERR = 67452929;
        
        public const int ESCNV_TODEV_DEVICE_OVER_ERR = 67452930;
        
        public const int ESCNV_TODEV_PCQ_ERR = 67452931;
        
        public const int ESCNV_TODEV_NONENTRY_ERR = 67452932;
        
        public const int ESCNV_TODEV_DATA_SAFETY_ERR = 67452933;
        
        public const int ESCNV_TODEV_DATA_GENERAL_ERR = 67452934;
        
        public const int ESCNV_ODEVT_DEVCODE_ERR = 67457025;
        
        public const int ESCNV_ODEVT_EXTCODE_ERR = 67457026;
        
        public const int ESCNV_ODEVT_DEVMOD_ERR = 67457027;
        
        public const int ESCNV_ODEVT_EXTMOD_ERR = 67457028;
        
        public const int ESCNV_ODEVT_PCQ_ERR = 67457029;
        
        public const int ESCNV_ODEVT_NONENTRY_ERR = 67457030;
        
        public const int ESCNV_PDEV_DATA_ERR = 67518465;
        
        public const int ESCNV_PDEV_PCQ_ERR = 67518466;
        
        public const int ESCNV_PDEV_NONENTRY_ERR = 67518467;
        
        public const int ESCNV_PDEV_DEVICE_OVER_ERR = 67518468;
        
        public const int ESCNV_DEVP_DEVCODE_ERR = 67522561;
        
        public const int ESCNV_DEVP_EXTCODE_ERR = 67522562;
        
        public const int ESCNV_DEVP_PCQ_ERR = 67522563;
        
        public const int ESCNV_DEVP_NONENTRY_ERR = 67522564;
        
        public const int ESCNV_PEDEV_DATA_ERR = 67526657;
        
        public const int ESCNV_PEDEV_PCQ_ERR = 67526658;
        
        public const int ESCNV_PEDEV_NONENTRY_ERR = 67526659;
        
        public const int ESCNV_PEDEV_DEVICE_OVER_ERR = 67526660;
        
        public const int ESCNV_EDEVP_DEVCODE_ERR = 67530753;
        
        public const int ESCNV_EDEVP_EXTCODE_ERR = 67530754;
        
        public const int ESCNV_EDEVP_DEVMOD_ERR = 67530755;
        
        public const int ESCNV_EDEVP_EXTMOD_ERR = 67530756;
        
        public const int ESCNV_EDEVP_PCQ_ERR = 67530757;
        
        public const int ESCNV_EDEVP_NONENTRY_ERR = 67530758;
        
        public const int ESCNV_PODEV_DATA_ERR = 67534849;
        
        public const int ESCNV_PODEV_PCQ_ERR = 67534850;
        
        public const int ESCNV_PODEV_NONENTRY_ERR = 67534851;
        
        public const int ESCNV_PODEV_DEVICE_OVER_ERR = 67534852;
        
        public const int ESCNV_ODEVP_DEVCODE_ERR = 67538945;
        
        public const int ESCNV_ODEVP_EXTCODE_ERR = 67538946;
        
        public const int ESCNV_ODEVP_DEVMOD_ERR = 67538947;
        
        public const int ESCNV_ODEVP_EXTMOD_ERR = 67538948;
        
        public const int ESCNV_ODEVP_PCQ_ERR = 67538949;
        
        public const int ESCNV_ODEVP_NONENTRY_ERR = 67538950;
        
        public const int ESCNV_COM_DATA_ERR = 67567617;
        
        public const int ESCNV_COM_DATA_SHORT_ERR = 67567618;
        
        public const int ESCNV_COM_AREA_SHORT_ERR = 67567619;
        
        public const int ESCNV_CPU_DATA_ERR = 67571713;
        
        public const int ESCNV_CPU_DATA_SHORT_ERR = 67571714;
        
        public const int ESCNV_CPU_AREA_SHORT_ERR = 67571715;
        
        public const int ESCNV_OPEN_ERR = 67575809;
        
        public const int ESCNV_CPU_TYPE_ERR = 67575810;
        
        public const int ESCNV_NO_TRANSLATOR_ERR = 67575811;
        
        public const int ESCNV_INPUT_DATA_ERR = 67575812;
        
        public const int ESCNV_PRG_TO_CPU_ERR = 67579905;
        
        public const int ESCNV_PRG_TO_CPU_RUN_ERR = 67579906;
        
        public const int ESCNV_PRG_TO_CPU_INSTRUCTION_ERR = 67579907;
        
        public const int ESCNV_PRG_TO_CPU_NONENTRY_ERR = 67579908;
        
        public const int ESCNV_PRG_TO_CPU_PCQ_ERR = 67579909;
        
        public const int ESCNV_PRG_TO_COM_ERR = 67580161;
        
        public const int ESCNV_PARAM_TO_CPU_ERR = 67584001;
        
        public const int ESCNV_PARAM_NET_TO_CPU_ERR = 67584002;
        
        public const int ESCNV_PARAM_TO_COM_ERR = 67584257;
        
        public const int ESCNV_PARAM_NET_TO_COM_ERR = 67584258;
        
        public const int ESCNV_PARAM_OFFSET_ERR = 67584259;
        
        public const int ESCNV_PARAM_TO_COM_REV_ERR = 67584273;
        
        public const int ESCNV_PARAM_NET_TO_COM_REV_ERR = 67584274;
        
        public const int ESCNV_PARAM_NET_TYPE_ERR = 67584513;
        
        public const int ESCNV_PARAM_BLOCK_ERR = 67584514;
        
        public const int ESCNV_PARAM_CATEGORY_TYPE_ERR = 67584515;
        
        public const int ESCNV_PARAM_BLOCK_INFO_ERR = 67584516;
        
        public const int ESCNV_PARAM_BLOCK_DEFAULT_INFO_ERR = 67584517;
        
        public const int ESCNV_PARAM_BLOCK_TO_CPU_ERR = 67584769;
        
        public const int ESCNV_PARAM_B1001_TO_CPU_ERR = 67584770;
        
        public const int ESCNV_PARAM_B1003_TO_CPU_ERR = 67584771;
        
        public const int ESCNV_PARAM_B1008_TO_CPU_ERR = 67584772;
        
        public const int ESCNV_PARAM_B1100_TO_CPU_ERR = 67584773;
        
        public const int ESCNV_PARAM_B2001_TO_CPU_ERR = 67584774;
        
        public const int ESCNV_PARAM_B3000_TO_CPU_ERR = 67584775;
        
        public const int ESCNV_PARAM_B3002_TO_CPU_ERR = 67584776;
        
        public const int ESCNV_PARAM_B3004_TO_CPU_ERR = 67584777;
        
        public const int ESCNV_PARAM_B4000_TO_CPU_ERR = 67584778;
        
        public const int ESCNV_PARAM_B5000_TO_CPU_ERR = 67584779;
        
        public const int ESCNV_PARAM_B5001_TO_CPU_ERR = 67584780;
        
        public const int ESCNV_PARAM_B5002_TO_CPU_ERR = 67584781;
        
        public const int ESCNV_PARAM_B5003_TO_CPU_ERR = 67584782;
        
        public const int ESCNV_PARAM_B5NM0_TO_CPU_ERR = 67584783;
        
        public const int ESCNV_PARAM_B5NM1_TO_CPU_ERR = 67584784;
        
        public const int ESCNV_PARAM_B5NM2_TO_CPU_ERR = 67584785;
        
        public const int ESCNV_PARAM_B5NM3_TO_CPU_ERR = 67584786;
        
        public const int ESCNV_PARAM_B6000_TO_CPU_ERR = 67584787;
        
        public const int ESCNV_PARAM_BFF18_TO_CPU_ERR = 67584788;
        
        public const int ESCNV_PARAM_BFF25_TO_CPU_ERR = 67584789;
        
        public const int ESCNV_PARAM_BFF30_TO_CPU_ERR = 67584790;
        
        public const int ESCNV_PARAM_BFF31_TO_CPU_ERR = 67584791;
        
        public const int ESCNV_PARAM_BFF42_TO_CPU_ERR = 67584792;
        
        public const int ESCNV_PARAM_BFF43_TO_CPU_ERR = 67584793;
        
        public const int ESCNV_PARAM_BFF44_TO_CPU_ERR = 67584794;
        
        public const int ESCNV_PARAM_BFF45_TO_CPU_ERR = 67584795;
        
        public const int ESCNV_PARAM_BFF60_TO_CPU_ERR = 67584796;
        
        public const int ESCNV_PARAM_BFF70_TO_CPU_ERR = 67584797;
        
        public const int ESCNV_PARAM_B2000_TO_CPU_ERR = 67584798;
        
        public const int ESCNV_PARAM_B2003_TO_CPU_ERR = 67584799;
        
        public const int ESCNV_PARAM_B3401_TO_CPU_ERR = 67584800;
        
        public const int ESCNV_PARAM_B3402_TO_CPU_ERR = 67584801;
        
        public const int ESCNV_PARAM_B3403_TO_CPU_ERR = 67584802;
        
        public const int ESCNV_PARAM_B3405_TO_CPU_ERR = 67584803;
        
        public const int ESCNV_PARAM_B340B_TO_CPU_ERR = 67584804;
        
        public const int ESCNV_PARAM_B0307_TO_CPU_ERR = 67584805;
        
        public const int ESCNV_PARAM_B3300_TO_CPU_ERR = 67584806;
        
        public const int ESCNV_PARAM_B3900_TO_CPU_ERR = 67584807;
        
        public const int ESCNV_PARAM_B5A01_TO_CPU_ERR = 67584808;
        
        public const int ESCNV_PARAM_B5A02_TO_CPU_ERR = 67584809;
        
        public const int ESCNV_PARAM_B5A05_TO_CPU_ERR = 67584810;
        
        public const int ESCNV_PARAM_B5A0B_TO_CPU_ERR = 67584811;
        
        public const int ESCNV_PARAM_B3400_TO_CPU_ERR = 67584812;
        
        public const int ESCNV_PARAM_B5A00_TO_CPU_ERR = 67584813;
        
        public const int ESCNV_PARAM_B320B_TO_CPU_ERR = 67584814;
        
        public const int ESCNV_PARAM_BLOCK_TO_COM_ERR = 67585025;
        
        public const int ESCNV_PARAM_B1001_TO_COM_ERR = 67585026;
        
        public const int ESCNV_PARAM_B1003_TO_COM_ERR = 67585027;
        
        public const int ESCNV_PARAM_B1008_TO_COM_ERR = 67585028;
        
        public const int ESCNV_PARAM_B1100_TO_COM_ERR = 67585029;
        
        public const int ESCNV_PARAM_B2001_TO_COM_ERR = 67585030;
        
        public const int ESCNV_PARAM_B3000_TO_COM_ERR = 67585031;
        
        public const int ESCNV_PARAM_B3002_TO_COM_ERR = 67585032;
        
        public const int ESCNV_PARAM_B3004_TO_COM_ERR = 67585033;
        
        public const int ESCNV_PARAM_B4000_TO_COM_ERR = 67585034;
        
        public const int ESCNV_PARAM_B5000_TO_COM_ERR = 67585035;
        
        public const int ESCNV_PARAM_B5001_TO_COM_ERR = 67585036;
        
        public const int ESCNV_PARAM_B5002_TO_COM_ERR = 67585037;
        
        public const int ESCNV_PARAM_B5003_TO_COM_ERR = 67585038;
        
        public const int ESCNV_PARAM_B5NM0_TO_COM_ERR = 67585039;
        
        public const int ESCNV_PARAM_B5NM1_TO_COM_ERR = 67585040;
        
        public const int ESCNV_PARAM_B5NM2_TO_COM_ERR = 67585041;
        
        public const int ESCNV_PARAM_B5NM3_TO_COM_ERR = 67585042;
        
        public const int ESCNV_PARAM_B6000_TO_COM_ERR = 67585043;
        
        public const int ESCNV_PARAM_BFF18_TO_COM_ERR = 67585044;
        
        public const int ESCNV_PARAM_BFF25_TO_COM_ERR = 67585045;
        
        public const int ESCNV_PARAM_BFF30_TO_COM_ERR = 67585046;
        
        public const int ESCNV_PARAM_BFF31_TO_COM_ERR = 67585047;
        
        public const int ESCNV_PARAM_BFF42_TO_COM_ERR = 67585048;
        
        public const int ESCNV_PARAM_BFF43_TO_COM_ERR = 67585049;
        
        public const int ESCNV_PARAM_BFF44_TO_COM_ERR = 67585050;
        
        public const int ESCNV_PARAM_BFF45_TO_COM_ERR = 67585051;
        
        public const int ESCNV_PARAM_BFF60_TO_COM_ERR = 67585052;
        
        public const int ESCNV_PARAM_BFF70_TO_COM_ERR = 67585053;
        
        public const int ESCNV_DEVMEM_CON_TO_CPU_ERR = 67588097;
        
        public const int ESCNV_DEVMEM_DAT_TO_CPU_ERR = 67588098;
        
        public const int ESCNV_DEVMEM_DAT_NOEXIST_ERR = 67588099;
        
        public const int ESCNV_DEVMEM_CON_TO_COM_ERR = 67588353;
        
        public const int ESCNV_DEVMEM_DAT_TO_COM_ERR = 67588354;
        
        public const int ESCNV_DEVCOM_CON_TO_CPU_ERR = 67592193;
        
        public const int ESCNV_DEVCOM_DAT_TO_CPU_ERR = 67592194;
        
        public const int ESCNV_DEVCOM_CON_TO_COM_ERR = 67592449;
        
        public const int ESCNV_DEVCOM_DAT_TO_COM_ERR = 67592450;
        
        public const int ESCNV_STRA_CON_TO_CPU_ERR = 67596289;
        
        public const int ESCNV_STRA_DAT_TO_CPU_ERR = 67596290;
        
        public const int ESCNV_STRA_CON_TO_COM_ERR = 67596545;
        
        public const int ESCNV_STRA_DAT_TO_COM_ERR = 67596546;
        
        public const int ESCNV_SLT_CON_TO_CPU_ERR = 67600385;
        
        public const int ESCNV_SLT_DAT_TO_CPU_ERR = 67600386;
        
        public const int ESCNV_SLT_CON_TO_COM_ERR = 67600641;
        
        public const int ESCNV_SLT_DAT_TO_COM_ERR = 67600642;
        
        public const int ESCNV_SFCSTRA_CON_TO_CPU_ERR = 67620865;
        
        public const int ESCNV_SFCSTRA_DAT_TO_CPU_ERR = 67620866;
        
        public const int ESCNV_SFCSTRA_CON_TO_COM_ERR = 67621121;
        
        public const int ESCNV_SFCSTRA_DAT_TO_COM_ERR = 67621122;
        
        public const int ESCNV_BREAK_TO_COM_ERR = 67604737;
        
        public const int ESCNV_FILE_TO_COM_ERR = 67608833;
        
        public const int ESCNV_ERRINFO_TO_COM_ERR = 67612929;
        
        public const int ESCNV_MEMTBL_ADDR_TO_DEVN_ERR = 67616769;
        
        public const int ESCNV_MEMTBL_DEVN_TO_ADDR_ERR = 67616770;
        
        public const int ESCNV_MEMTBL_ADDR_TO_EDEVN_ERR = 67616771;
        
        public const int ESCNV_MEMTBL_EDEVN_TO_ADDR_ERR = 67616772;
        
        public const int ESCNV_MEMTBL_ADDR_TO_STR_ERR = 67616773;
        
        public const int ESCNV_MEMTBL_STR_TO_ADDR_ERR = 67616774;
        
        public const int ESCNV_MEMTBL_BYTE_TO_DEVN_ERR = 67616775;
        
        public const int ESCNV_MEMTBL_DEVN_TO_BYTE_ERR = 67616776;
        
        public const int ESCNV_MEMTBL_BYTE_TO_EDEVN_ERR = 67616777;
        
        public const int ESCNV_MEMTBL_EDEVN_TO_BYTE_ERR = 67616778;
        
        public const int ESCNV_MEMTBL_BYTE_TO_ADDR_ERR = 67616779;
        
        public const int ESCNV_MEMTBL_ADDR_TO_BYTE_ERR = 67616780;
        
        public const int ESCNV_MEMTBL_CATEGORY_ERR = 67616781;
        
        public const int ESCNV_MEMTBL_DIVIDE_DEVN_ERR = 67616782;
        
        public const int ESCNV_MEMTBL_CONNECT_DEVN_ERR = 67616783;
        
        public const int ESCNV_MEMTBL_DEV_KIND_ERR = 67616784;
        
        public const int ESCNV_MEMTBL_DEV_INFO_ERR = 67616785;
        
        public const int ESCNV_MEMTBL_ADDR_TRANS_ERR = 67616786;
        
        public const int ESCNV_MON_ERR = 67624960;
        
        public const int ESCNV_MON_DATA_ERR = 67624961;
        
        public const int ESCNV_MON_NONENTRY_ERR = 67624962;
        
        public const int ESCNV_MON_SIZE_ERR = 67624963;
        
        public const int ESCNV_CHK_DEVCODE_ERR = 67633153;
        
        public const int ESCNV_CHK_EXTCODE_ERR = 67633154;
        
        public const int ESCNV_CHK_NOCHK_ERR = 67633155;
        
        public const int ESCNV_CHK_NONENTRY_ERR = 67633156;
        
        public const int ESCNV_GPP_TYPE_ERR = 67698689;
        
        public const int ESCNV_FILE_TYPE_ERR = 67698690;
        
        public const int ESCNV_GPP_DATA_SHORT_ERR = 67698704;
        
        public const int ESCNV_GPP_AREA_SHORT_ERR = 67698705;
        
        public const int ESCNV_GPP_DATA_ERR = 67698706;
        
        public const int ESCNV_ES_DATA_SHORT_ERR = 67698960;
        
        public const int ESCNV_ES_AREA_SHORT_ERR = 67698961;
        
        public const int ESCNV_ES_DATA_ERR = 67698962;
        
        public const int ESCNV_SAPL_LP_NOIN = 67764224;
        
        public const int ESCNV_SAPL_LP_OVER_LEN = 67764225;
        
        public const int ESCNV_SAPL_LP_LABEL_NOIN = 67764226;
        
        public const int ESCNV_SAPL_LP_LABEL_OVER_LEN = 67764227;
        
        public const int ESCNV_SAPL_LP_ACTION_CMD_ERR = 67764480;
        
        public const int ESCNV_SAPL_LP_ACTION_OPERATE_ERR = 67764481;
        
        public const int ESCNV_SAPL_LP_MOVEINFO_CMD_ERR = 67764482;
        
        public const int ESCNV_SAPL_LP_MOVEINFO_OPERATE_ERR = 67764483;
        
        public const int ESCNV_SAPL_LP_KAKKO_PARE_ERR = 67764484;
        
        public const int ESCNV_SAPL_LP_KAKKO_CNT_ERR = 67764485;
        
        public const int ESCNV_SAPL_LP_OPERATE_SEPOS_ERR = 67764486;
        
        public const int ESCNV_SAPL_LP_OPERATE_MANY_ERR = 67764487;
        
        public const int ESCNV_SAPL_LP_OPERATE_WRITE_ERR = 67764488;
        
        public const int ESCNV_SAPL_LP_COMENT_WRITE_ERR = 67764489;
        
        public const int ESCNV_SAPL_LP_NOP_WRITE_ERR = 67764490;
        
        public const int ESCNV_SAPL_LP_SAP_CONVERT_ERR = 67764736;
        
        public const int ESCNV_SAPL_PL_SAP_CONVERT_ERR = 67764992;
        
        public const int ESCNV_SAPL_PL_MIDCODE_ERR = 67764993;
        
        public const int ESCNV_SAPL_LP_INSTRUCTION_ERR = 67765504;
        
        public const int ESCNV_SAPL_LP_DEVICE_ERR = 67765505;
        
        public const int ESCNV_SAPL_LP_DEVICENO_ERR = 67765506;
        
        public const int ESCNV_SAPL_LP_PCQ_CONVERT_ERR = 67765507;
        
        public const int ESCNV_SAPL_LP_NONE_ERR = 67765508;
        
        public const int ESCNV_SAPL_LP_COMMENT_ERR = 67765509;
        
        public const int ESCNV_SAPL_LP_PCQ_CNV_ERR = 67765510;
        
        public const int ESCNV_SAPL_LP_DT_UNKNOW_ERR = 67766016;
        
        public const int ESCNV_SAPL_LP_DT_CMDONLY_ERR = 67766017;
        
        public const int ESCNV_SAPL_LP_DT_DEVONLY_ERR = 67766018;
        
        public const int ESCNV_SAPL_LP_DT_DEVLABEL_ERR = 67766019;
        
        public const int ESCNV_SAPL_LP_DT_DEVONLYK_ERR = 67766020;
        
        public const int ESCNV_SAPL_LP_DT_DEVONLYD_ERR = 67766021;
        
        public const int ESCNV_SAPL_LP_DT_COMMENT_ERR = 67766022;
        
        public const int ESCNV_SAPL_LP_DT_LACKDEV_ERR = 67766023;
        
        public const int ESCNV_SAPL_LP_DT_LACKLABEL_ERR = 67766024;
        
        public const int ESCNV_SAPL_PT_INSTRUCTION_ERR = 67766528;
        
        public const int ESCNV_SAPL_PT_DEVICE_ERR = 67766529;
        
        public const int ESCNV_SAPL_PT_DATA_ERR = 67766530;
        
        public const int ESCNV_SAPL_PT_AREA_ERR = 67766531;
        
        public const int ESCNV_SAPL_PT_NONENTRY_ERR = 67766532;
        
        public const int ESCNV_SAPL_NOT_FOUND_ERR = 67766784;
        
        public const int ESCNV_SAPL_SAPLLIST_CNV_ERR = 67766785;
        
        public const int ESCOMP_NO_COMMAND_ERR = 83886081;
        
        public const int ESCOMP_MEMORY_ALLOC_ERR = 83886083;
        
        public const int ESCOMP_LOAD_ERR = 83886084;
        
        public const int ESCOMP_FOLDER_CREATE_ERR = 83886085;
        
        public const int ESCOMP_FILE_CREATE_ERR = 83886086;
        
        public const int ESCOMP_FILE_LOAD_ERR = 83886087;
        
        public const int ESCOMP_ARGUMENTPOINTER_NULL_ERR = 83886088;
        
        public const int ESCOMP_COPYFOLDER_NOTEXIST_ERR = 83886089;
        
        public const int ESCOMP_FOLDER_DELETE_ERR = 83886090;
        
        public const int ESCOMP_BACKUPFOLDER_CREATE_ERR = 83886091;
        
        public const int ESCOMP_BACKUPFOLDER_DELETE_ERR = 83886092;
        
        public const int ESCOMP_TEMOPRARYFOLDER_CREATE_ERR = 83886093;
        
        public const int ESCOMP_FILE_READ_ERR = 83886094;
        
        public const int ESCOMP_FILE_WRITE_ERR = 83886095;
        
        public const int ESCOMP_FILE_CLOSE_ERR = 83886096;
        
        public const int ESCOMP_ERR = 100663295;
        
        public const int ESCOMP_CHANGEINIT_REPORTLOGCOUNT_ILLEGAL_ERR = 83951617;
        
        public const int ESCOMP_CHANGEINIT_TEMOPRARYFOLDER_EXIST_ERR = 83951618;
        
        public const int ESCOMP_COMPILE_BUILDINFO_NOTSET_ERR = 84017153;
        
        public const int ESCOMP_COMPILE_COMPLETEINFO_NOTSET_ERR = 84017154;
        
        public const int ESCOMP_COMPILE_UNKNOWN_ALLCOMPILE = 84017155;
        
        public const int ESCOMP_COMPILE_UNKNOWN_REPORTKIND = 84017156;
        
        public const int ESCOMP_COMPILE_UNKNOWN_BACKUP = 84017157;
        
        public const int ESCOMP_ERROR_COMPILE_PROJECTNOTFOUND = 84017158;
        
        public const int ESCOMP_ERROR_COMPILE_DIFFERENT_LANGUAGE = 84017159;
        
        public const int ESCOMP_ERROR_COMPILE_DIFFERENT_PROJECT = 84017160;
        
        public const int ESCOMP_COMPILE_CODECOUNT_ILLEGAL_ERR = 84017161;
        
        public const int ESCOMP_COMPILE_CODESIZE_ILLEGAL_ERR = 84017162;
        
        public const int ESCOMP_COMPILE_CODE_NOTSET_ERR = 84017163;
        
        public const int ESCOMP_COMPILE_CODENAME_NOTSET_ERR = 84017164;
        
        public const int ESCOMP_COMPILE_UNKNOWN_EXTRAS = 84017165;
        
        public const int ESCOMP_COMPILE_TEMPORARY_DATA_DELETE_ERR = 84017166;
        
        public const int ESCOMP_COMPILE_ERR_CANCELD_BY_USER = 84017174;
        
        public const int ESCOMP_COMPILE_PARAMETER_ILLEGAL_ERR = 84017187;
        
        public const int ESCOMP_COMPILE_PARAMETER_NOTSET_ERR = 84017188;
        
        public const int ESCOMP_COMPILE_ERR_CHANGED_POU_HEADER = 84017189;
        
        public const int ESCOMP_COMPILE_ERR_ILEEGAL_PCODE_INFO = 84017190;
        
        public const int ESCOMP_LINK_COMPLETEINFO_NOTSET_ERR = 84082689;
        
        public const int ESCOMP_LINK_ERR_LMAP_UNEXPECTED_ERROR = 84082690;
        
        public const int ESCOMP_LINK_ERR_LMAP_NO_MEMORY = 84082691;
        
        public const int ESCOMP_LINK_ERR_LMAP_MUST_BE_OPEN = 84082692;
        
        public const int ESCOMP_LINK_ERR_LMAP_POU_WAS_DELETED = 84082693;
        
        public const int ESCOMP_GETPCODE_PCODELIST_NOTSET_ERR = 84148225;
        
        public const int ESCOMP_GETPCODE_RESULTINFO_NOTSET_ERR = 84148226;
        
        public const int ESCOMP_LOAD_PATH_NOTSET_ERR = 84213761;
        
        public const int ESCOMP_LOAD_WORKSPACEHOMEDIRECTORY_NOTSET_ERR = 84213762;
        
        public const int ESCOMP_LOAD_WORKSPACENAME_NOTSET_ERR = 84213763;
        
        public const int ESCOMP_LOAD_PROJECTNAME_NOTSET_ERR = 84213764;
        
        public const int ESCOMP_LOAD_USERNAME_NOTSET_ERR = 84213765;
        
        public const int ESCOMP_LOAD_PASSWORD_NOTSET_ERR = 84213766;
        
        public const int ESCOMP_LOAD_DATABASE_ACCESS = 84213767;
        
        public const int ESCOMP_SAVE_PATH_NOTSET_ERR = 84279297;
        
        public const int ESCOMP_SAVE_WORKSPACEHOMEDIRECTORY_NOTSET_ERR = 84279298;
        
        public const int ESCOMP_SAVE_WORKSPACENAME_NOTSET_ERR = 84279299;
        
        public const int ESCOMP_SAVE_PROJECTNAME_NOTSET_ERR = 84279300;
        
        public const int ESCOMP_SAVE_USERNAME_NOTSET_ERR = 84279301;
        
        public const int ESCOMP_SAVE_PASSWORD_NOTSET_ERR = 84279302;
        
        public const int ESCOMP_GETPROGRESS_PROGRESS_NOTSET_ERR = 84410369;
        
        public const int ESCOMP_GETPROGRESS_FULL = 84410370;
        
        public const int ESCOMP_COMMIT_NOBACKUP_ERR = 84541441;
        
        public const int ESCOMP_COMMIT_UNKNOWN_KIND = 84541442;
        
        public const int ESCOMP_GETDEVICEASSIGNMENT_GETDEVICEASSIGNMENTINFO_NOTSET_ERR = 84606977;
        
        public const int ESCOMP_COMPILE_ERR_PARSER_STACKSPACE = 84677121;
        
        public const int ESCOMP_COMPILE_ERR_PARSER_STACKOVER = 84677122;
        
        public const int ESCOMP_COMPILE_ERRWRITEACC = 84676694;
        
        public const int ESCOMP_COMPILE_ERRWRITESM400SM401 = 84677127;
        
        public const int ESCOMP_COMPILE_ERR_SYNTAXERROR = 84680788;
        
        public const int ESCOMP_COMPILE_ERROR_NOT_POSSIBLE_REPAIR = 84693305;
        
        public const int ESCOMP_COMPILE_ERR_SYMCALC_ADR_ERROR = 84709376;
        
        public const int ESCOMP_COMPILE_ERR_SYMCALC_LBL_ERROR = 84709378;
        
        public const int ESCOMP_COMPILE_ERR_MAX_LABELS_REACHED = 84709380;
        
        public const int ESCOMP_COMPILE_ERR_STREAM_COPY = 84709383;
        
        public const int ESCOMP_COMPILE_ERR_MAX_TIMER_REACHED = 84709385;
        
        public const int ESCOMP_COMPILE_ERR_UNKNOWN_TIMER_CONST = 84709392;
        
        public const int ESCOMP_COMPILE_ERR_MAK_NOT_ENOUGH_MEMORY = 84709394;
        
        public const int ESCOMP_COMPILE_ERR_COND_RETURN = 84709396;
        
        public const int ESCOMP_COMPILE_ERR_MAX_BLOCK_REACHED = 84709398;
        
        public const int ESCOMP_COMPILE_ERR_SIC_ERROR = 84709399;
        
        public const int ESCOMP_COMPILE_ERR_UNCOND_MACRO_M_ERR = 84709401;
        
        public const int ESCOMP_COMPILE_ERR_ENO_IN_MACRO = 84709408;
        
        public const int ESCOMP_COMPILE_WARNING_WORD_COMPARISON = 84709414;
        
        public const int ESCOMP_COMPILE_ERR_FB_MAC_CALL_DEPTH = 84709415;
        
        public const int ESCOMP_COMPILE_ERR_FB_MAC_CALC = 84709416;
        
        public const int ESCOMP_COMPILE_ERR_FB_MAC_PAR_ACCESS_STR = 84709417;
        
        public const int ESCOMP_COMPILE_ERR_NO_PRESET_ACCESS = 84709425;
        
        public const int ESCOMP_COMPILE_ERR_ARR_WITH_DIFF_BIT_VAL = 84709426;
        
        public const int ESCOMP_COMPILE_ERR_INDEXED_BIT_VAL = 84709427;
        
        public const int ESCOMP_COMPILE_ARRAY_INDEX_USED = 84709428;
        
        public const int ESCOMP_COMPILE_ARRAY_INDEX_USED_QNA = 84709429;
        
        public const int ESCOMP_COMPILE_ERR_CHECK_OF_FB_MACRO = 84709430;
        
        public const int ESCOMP_COMPILE_WARNING_SM325_USED = 84709432;
        
        public const int ESCOMP_COMPILE_ERR_ILL_CONST_ARR_INX = 84709433;
        
        public const int ESCOMP_COMPILE_ERR_SC_UNEXPECTED_ERROR = 84709440;
        
        public const int ESCOMP_COMPILE_ERR_ASS_NOT_INITIALIZED = 84709441;
        
        public const int ESCOMP_COMPILE_ERR_NO_MORE_BIT_TMP_VAR = 84709442;
        
        public const int ESCOMP_COMPILE_ERR_NO_MORE_WORD_TMP_VAR = 84709443;
        
        public const int ESCOMP_COMPILE_ERR_NO_MORE_DWORD_TMP_VAR = 84709444;
        
        public const int ESCOMP_COMPILE_ERR_FUN_NOT_FOUND = 84709445;
        
        public const int ESCOMP_COMPILE_ERR_OLD_T_10_FB_Q = 84709447;
        
        public const int ESCOMP_COMPILE_ERR_STD_FB_PAR_ACCESS = 84709448;
        
        public const int ESCOMP_COMPILE_ERR_EN_OF_FB_MAC_MUST_BE_SET = 84709449;
        
        public const int ESCOMP_COMPILE_ERR_SFC_MULTI_PARALLEL = 84709456;
        
        public const int ESCOMP_COMPILE_ERR_SFC_PARALLEL_AND_SELCTION = 84709457;
        
        public const int ESCOMP_COMPILE_ERR_SFC_TOO_MANY_OUT = 84709458;
        
        public const int ESCOMP_COMPILE_ERR_SFC_ILLEGAL_STEP_NAME = 84709459;
        
        public const int ESCOMP_COMPILE_ERR_SFC_ACT_TRANC_CODE_TOO_BIG = 84709460;
        
        public const int ESCOMP_COMPILE_ERR_SFC_INCOMPLETE = 84709461;
        
        public const int ESCOMP_COMPILE_ERR_SFC_CODE_TOO_BIG = 84709462;
        
        public const int ESCOMP_COMPILE_ERR_SFC_TWICE_ACT_LABEL = 84709463;
        
        public const int ESCOMP_COMPILE_ERR_SFC_TOO_MANY_STEPS_FOR_PARALLEL_CONVERGENCE = 84709464;
        
        public const int ESCOMP_COMPILE_ERR_TASK_AND_SFCC_CONTROLLED = 84709465;
        
        public const int ESCOMP_COMPILE_ERR_NO_TMP4MAC_LD = 84709472;
        
        public const int ESCOMP_COMPILE_ERR_TOO_MANY_TMP_VARS = 84709473;
        
        public const int ESCOMP_COMPILE_WARNING_C_S = 84709474;
        
        public const int ESCOMP_COMPILE_ERR_OPD_OUTEX = 84709475;
        
        public const int ESCOMP_COMPILE_ERR_DIVISION_BY_ZERO = 84709477;
        
        public const int ESCOMP_COMPILE_ERR_EXPR_WITH_TMP = 84709478;
        
        public const int ESCOMP_COMPILE_ERR_NO_TMP4TCFB_PRESET = 84709479;
        
        public const int ESCOMP_COMPILE_ERR_SFC_POU_NOT_FOUND = 84709480;
        
        public const int ESCOMP_COMPILE_ERR_STEP_NOT_FOUND = 84709481;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_FNW_OPC = 84709488;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_OPC_IN_CONST_ARR = 84709489;
        
        public const int ESCOMP_COMPILE_ERR_MAC_BODY_IS_NULL = 84709490;
        
        public const int ESCOMP_COMPILE_ERR_MAC_WRONG_OP = 84709491;
        
        public const int ESCOMP_COMPILE_ERR_MAC_WRONG_OPD = 84709492;
        
        public const int ESCOMP_COMPILE_ERR_MAC_TOO_MANY_OPD = 84709493;
        
        public const int ESCOMP_COMPILE_ERR_MAC_ILLEGAL_INSTR = 84709494;
        
        public const int ESCOMP_COMPILE_ERR_NO_SIMPLE_TYP_ARR = 84709495;
        
        public const int ESCOMP_COMPILE_CG_WARNING_DOUBLE_TCINIT_T = 84709504;
        
        public const int ESCOMP_COMPILE_CG_WARNING_DOUBLE_TCINIT_C = 84709505;
        
        public const int ESCOMP_COMPILE_ERR_INV_CONST_PT_PARAM = 84709508;
        
        public const int ESCOMP_COMPILE_WARNING_CONST_PT_ROUNDED_Q = 84709509;
        
        public const int ESCOMP_COMPILE_ERR_NO_ALARM_ADDRESS = 84709520;
        
        public const int ESCOMP_COMPILE_ERR_TIME_MARGIN_DIFFER = 84709521;
        
        public const int ESCOMP_COMPILE_ERR_DIRECT_CON_NEEDED = 84709522;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_STOP_DEVICE = 84709523;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_TIME_DEVICE = 84709524;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_MARGIN_DEVICE = 84709525;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_OUT_DEVICE = 84709526;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_TIMEOUT_DEVICE = 84709527;
        
        public const int ESCOMP_COMPILE_ERR_TOO_MANY_SV_TAB_ELEM = 84709528;
        
        public const int ESCOMP_COMPILE_ERR_NO_SYMBOLIC_CONST = 84709633;
        
        public const int ESCOMP_COMPILE_ERR_INDEXED_NOT_ALLOWED = 84709637;
        
        public const int ESCOMP_COMPILE_ERR_ONLY_VAR_INPUTLOWED = 84709638;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_ALARM_PARAM = 84709640;
        
        public const int ESCOMP_COMPILE_ERR_DIRECT_CON_NEEDED2 = 84709641;
        
        public const int ESCOMP_COMPILE_ERR_RUN_MUST_BE_SET = 84709648;
        
        public const int ESCOMP_COMPILE_ERR_MORE_THEN_ONE_OUT_SV_FOR_EDIPOS = 84709649;
        
        public const int ESCOMP_COMPILE_WARNING_K_REPLACED_BY_H = 84709655;
        
        public const int ESCOMP_COMPILE_ERR_MACRO_WITH_TMP_SRC = 84709656;
        
        public const int ESCOMP_COMPILE_ERR_INOUT_EXT = 84709657;
        
        public const int ESCOMP_COMPILE_ERR_NO_BOOL_ARRAY = 84709664;
        
        public const int ESCOMP_COMPILE_ERR_NO_NOT_BITARR = 84709665;
        
        public const int ESCOMP_COMPILE_ERR_INV_DECADE_INT = 84709666;
        
        public const int ESCOMP_COMPILE_ERR_INV_BIT_NO = 84709668;
        
        public const int ESCOMP_COMPILE_WARNING_SFC_NO_OUT = 84709669;
        
        public const int ESCOMP_COMPILE_CONST_TOO_BIG_FOR_ADDRESS_32_BIT = 84709670;
        
        public const int ESCOMP_COMPILE_WARNING_WITH_TMP_SRC = 84709671;
        
        public const int ESCOMP_COMPILE_WARNING_WITH_TMP_DST = 84709672;
        
        public const int ESCOMP_COMPILE_ERR_UNCOND_MACRO_M_WAR = 84709680;
        
        public const int ESCOMP_COMPILE_WARNING_SFC_CALLED_ACTION = 84709699;
        
        public const int ESCOMP_COMPILE_ERR_BIT_NOT_ALLOWED_FOR_BCD = 84709700;
        
        public const int ESCOMP_COMPILE_ERR_OPERATOR_NOT_SUPPORTED = 84709701;
        
        public const int ESCOMP_COMPILE_WARNING_EXPT = 84709702;
        
        public const int ESCOMP_COMPILE_ERR_SFC_TOO_MANY_TRANSITION_QNA = 84709704;
        
        public const int ESCOMP_COMPILE_ERR_LABEL_AS_OPERAND = 84709705;
        
        public const int ESCOMP_COMPILE_ERR_ST_EXIT_OUTOFMEM = 84709712;
        
        public const int ESCOMP_COMPILE_ERR_ST_NO_CONST_FOR_CASE = 84709713;
        
        public const int ESCOMP_COMPILE_ERR_ARR_WITH_DIFF_DECADE = 84709734;
        
        public const int ESCOMP_COMPILE_ERR_ARR_WITH_WRONG_DECADE_32 = 84709735;
        
        public const int ESCOMP_COMPILE_ERR_SFC_JUMP_TO_SAME_STEP = 84709736;
        
        public const int ESCOMP_COMPILE_ERR_OLD_FF_MD_WITH_TMP_VAR = 84709745;
        
        public const int ESCOMP_COMPILE_WARNING_TMP_VAR_FOR_CONST_STRING_INPUT = 84709748;
        
        public const int ESCOMP_COMPILE_ERR_FX_LABEL_IN_1ST_NW_OF_1ST_ACT = 84709750;
        
        public const int ESCOMP_COMPILE_WARNING_TOO_MUCH_ARRAY_ELEMS_FOR_DYNAMIC_ACCESS = 84709760;
        
        public const int ESCOMP_COMPILE_WARNING_FEND_IS_USED = 84709761;
        
        public const int ESCOMP_COMPILE_ERR_BIT_OFFSET_NOT_DIVIDABLE_BY_16 = 84709763;
        
        public const int ESCOMP_COMPILE_ERR_BIT_OFFSET_NOT_DIVIDABLE_BY_16_ARR = 84709764;
        
        public const int ESCOMP_COMPILE_ERR_BIT_STD_AOD_BITARY_OFFSET_16 = 84709765;
        
        public const int ESCOMP_COMPILE_ERR_COMPILER_ERROR = 84709888;
        
        public const int ESCOMP_COMPILE_ERR_POU_NOT_FOUND = 84709889;
        
        public const int ESCOMP_COMPILE_ERR_MAK_UNEXPECTED_ERROR = 84709890;
        
        public const int ESCOMP_COMPILE_ERR_MI_SC_GETSTRINGSIZEOFARR = 84709891;
        
        public const int ESCOMP_COMPILE_ERR_CG_GETSIZEOFARR = 84709892;
        
        public const int ESCOMP_COMPILE_ERR_CG_GETDIMBEG = 84709893;
        
        public const int ESCOMP_COMPILE_ERR_MI_SC_GETARRINFO = 84709894;
        
        public const int ESCOMP_COMPILE_ERR_GETMI = 84709895;
        
        public const int ESCOMP_COMPILE_ERR_MI_SC_CONST = 84709896;
        
        public const int ESCOMP_COMPILE_ERR_TOKEN_BUFFER_OVERFLOW = 84709897;
        
        public const int ESCOMP_COMPILE_ERR_PUSHBACK_BUFFER_OVERFLOW = 84709904;
        
        public const int ESCOMP_COMPILE_ERR_LEX = 84709905;
        
        public const int ESCOMP_COMPILE_ERR_MACRO_WITH_TMP_DST = 84709906;
        
        public const int ESCOMP_COMPILE_WARNING_CONST_PT_ROUNDED = 84709907;
        
        public const int ESCOMP_COMPILE_ERR_OLD_T_FB = 84709908;
        
        public const int ESCOMP_COMPILE_ERR_CONST_TOO_BIG_FOR_ADDRESS = 84709909;
        
        public const int ESCOMP_COMPILE_ERR_NO_POU = 84709910;
        
        public const int ESCOMP_COMPILE_ERR_SFC_TOO_MANY_TRANSITION_A = 84709911;
        
        public const int ESCOMP_COMPILE_ARRAY_INDEX_USED_QNUD = 84709912;
        
        public const int ESCOMP_COMPILE_WARNING_CONST_REAL_ROUNDED = 84709913;
        
        public const int ESCOMP_COMPILE_ARRAY_INDEX_USED_QNUD_TSTC = 84709920;
        
        public const int ESCOMP_COMPILE_WARNING_OR_INSTRUCTION_EN_SET_TRUE = 84709921;
        
        public const int ESCOMP_COMPILE_WARNING_DUPREX_COIL = 84710144;
        
        public const int ESCOMP_COMPILE_WARNING_CHKCIR_NOTFOUND = 84710145;
        
        public const int ESCOMP_COMPILE_WARNING_CHKEND_NOTFOUND = 84710146;
        
        public const int ESCOMP_COMPILE_WARNING_CHKST_NOTFOUND = 84710147;
        
        public const int ESCOMP_COMPILE_WARNING_CHK_NOTFOUND = 84710148;
        
        public const int ESCOMP_COMPILE_WARNING_FOR_NOTFOUND = 84710149;
        
        public const int ESCOMP_COMPILE_WARNING_IRET_NOTFOUND = 84710150;
        
        public const int ESCOMP_COMPILE_WARNING_IXDEV_NOTFOUND = 84710151;
        
        public const int ESCOMP_COMPILE_WARNING_IXEND_NOTFOUND = 84710152;
        
        public const int ESCOMP_COMPILE_WARNING_IXSET_NOTFOUND = 84710153;
        
        public const int ESCOMP_COMPILE_WARNING_IX_NOTFOUND = 84710160;
        
        public const int ESCOMP_COMPILE_WARNING_I_NOTFOUND = 84710161;
        
        public const int ESCOMP_COMPILE_WARNING_DEFECTIVE_MCMCR_NEST = 84710162;
        
        public const int ESCOMP_COMPILE_WARNING_NEXT_NOTFOUND = 84710163;
        
        public const int ESCOMP_COMPILE_WARNING_MORE_NEST_LEVELS = 84710164;
        
        public const int ESCOMP_COMPILE_WARNING_POINTER_NOTFOUND = 84710165;
        
        public const int ESCOMP_COMPILE_WARNING_DEFECTIVE_INSTRUCTION_POSITION = 84710166;
        
        public const int ESCOMP_COMPILE_ERROR_DEFECTIVE_MCMCR_NEST = 84710167;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_END_NOTFOUND = 84710168;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_DEFECTIVE_INSTRUCTION_CODE = 84710169;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_UNBALANCE_MPSMPP = 84710176;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_DEFECTIVE_LAVEL_POSITION = 84710177;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_ILLEGAL_CIRCUIT = 84710178;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_DEFECTIVE_LD_ANBORB = 84710179;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_EXCESSIVELY_MPS = 84710180;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_MPS_NOTFOUND = 84710181;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_DEFECTIVE_STLRET = 84710182;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_ILLEGAL_DEVICE = 84710183;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_SFC_VALID_CHK = 84710184;
        
        public const int ESCOMP_COMPILE_ERRWRITEACC_FBINOUT = 84710185;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_SAPFX_EMPTYBLOCK = 84710192;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_ILLEGAL_CONTINUELDBLOCK = 84710193;
        
        public const int ESCOMP_COMPILE_PROGRAMCHECK_DEFECTIVE_STATEMENT = 84710194;
        
        public const int ESCOMP_COMPILE_ERR_UNDEFINE = 84710656;
        
        public const int ESCOMP_COMPILE_ERR_MISMATCH = 84710657;
        
        public const int ESCOMP_COMPILE_ERR_FB_NOTFOUND = 84710658;
        
        public const int ESCOMP_COMPILE_ERR_FB_NOTDEFINED_PARAM = 84710659;
        
        public const int ESCOMP_COMPILE_ERR_FB_CANNOTCOMPILE = 84710660;
        
        public const int ESCOMP_COMPILE_ERR_FB_DUPLICATE_INS = 84710661;
        
        public const int ESCOMP_COMPILE_ERR_FB_CONFLICT = 84710662;
        
        public const int ESCOMP_COMPILE_ERR_FB_PI = 84710663;
        
        public const int ESCOMP_COMPILE_ERR_INSTRUCTION_SIZE = 84710664;
        
        public const int ESCOMP_COMPILE_ERR_DO_NOT_INITIALIZED = 84710665;
        
        public const int ESCOMP_COMPILE_ERR_ALREADYINITIALIZE = 84710672;
        
        public const int ESCOMP_COMPILE_ERR_COINITIALIZE = 84710673;
        
        public const int ESCOMP_COMPILE_ERR_CHECKINSTRUCT = 84710674;
        
        public const int ESCOMP_COMPILE_ERR_INCOMPLETE_FB_STATEMENT = 84710675;
        
        public const int ESCOMP_COMPILE_ERR_ILLEGAL_STEP = 84710676;
        
        public const int ESCOMP_COMPILE_ERR_NOTFIND_FB_BLOCK_START = 84710677;
        
        public const int ESCOMP_COMPILE_ERR_NOTFIND_FB_START = 84710678;
        
        public const int ESCOMP_COMPILE_ERR_NOTFIND_FB_END = 84710679;
        
        public const int ESCOMP_COMPILE_ERR_INSERT_ILLEGAL_FB_START = 84710680;
        
        public const int ESCOMP_COMPILE_ERR_INSERT_ILLEGAL_FB_END = 84710681;
        
        public const int ESCOMP_COMPILE_ERR_FBINSTANCE_NOTDECLARE = 84710688;
        
        public const int ESCOMP_COMPILE_ERR_VARIABLESTEPTABLE_VERSION = 84710689;
        
        public const int ESCOMP_COMPILE_ERR_GET_VARIABLEINFO = 84710690;
        
        public const int ESCOMP_COMPILE_ERR_DIFFERENT_FB_DECLARATION = 84710691;
        
        public const int ESCOMP_COMPILE_ERR_CREATE_VARIABLESTEPTABLE_DATA = 84710692;
        
        public const int ESCOMP_COMPILE_ERR_LOAD_VARIABLESTEPTABLE_DATA = 84710693;
        
        public const int ESCOMP_COMPILE_ERR_ILLEGAL_VARIABLE_TYPE = 84710694;
        
        public const int ESCOMP_COMPILE_ERR_REGIST_DEBUGINFOMATION = 84710695;
        
        public const int ESCOMP_COMPILE_ERR_NOT_ARRAY = 84710696;
        
        public const int ESCOMP_COMPILE_ERR_GV_ADDRESS = 84710704;
        
        public const int ESCOMP_COMPILE_ERR_ILLEGAL_INSTRUCTION = 84710705;
        
        public const int ESCOMP_COMPILE_ERR_ZOOM_CANNOTCOMPILE = 84710708;
        
        public const int ESCOMP_COMPILE_ERR_ZOOM_NOTFOUND = 84710709;
        
        public const int ESCOMP_COMPILE_ERR_TRAN_CANNOTCOMPILE = 84710710;
        
        public const int ESCOMP_COMPILE_ERR_ZOOM_STEP_ILLEGAL_INSTRUCTION = 84710711;
        
        public const int ESCOMP_COMPILE_ERR_ZOOM_TRAN_ILLEGAL_INSTRUCTION = 84710712;
        
        public const int ESCOMP_COMPILE_ERR_ZOOM_SIZE = 84710713;
        
        public const int ESCOMP_COMPILE_ERR_BLOCK_SIZE = 84710720;
        
        public const int ESCOMP_COMPILE_ERR_INLINEFB_CANNOTCOMPILE = 84710721;
        
        public const int ESCOMP_COMPILE_WARNING_VARIABLE_RANGE = 84710722;
        
        public const int ESCOMP_COMPILE_ERR_FB_ADDRESS = 84710723;
        
        public const int ESCOMP_COMPILE_STATUS_ZOOM_STARTCOMPILE = 84710912;
        
        public const int ESCOMP_COMPILE_STATUS_ZOOM_TRAN_STARTCOMPILE = 84710913;
        
        public const int ESCOMP_COMPILE_WARNING_TOO_MUCH_ARRAY_ELEMS_FOR_DYNAMIC_ACCESS_CAN_32BIT_MODIFIED = 84710918;
        
        public const int ESCOMP_COMPILE_WARNING_ZOOM_STEP_ILLEGAL_INSTRUCTION = 84710914;
        
        public const int ESCOMP_COMPILE_ERR27 = 84869160;
        
        public const int ESCOMP_COMPILE_ERR30 = 84869169;
        
        public const int ESCOMP_COMPILE_ERR41 = 84869186;
        
        public const int ESCOMP_COMPILE_ERR42 = 84869187;
        
        public const int ESCOMP_COMPILE_ERR58 = 84869209;
        
        public const int ESCOMP_COMPILE_ERR60 = 84869217;
        
        public const int ESCOMP_COMPILE_ERR72 = 84869235;
        
        public const int ESCOMP_COMPILE_ERR101 = 84869378;
        
        public const int ESCOMP_COMPILE_ERR136 = 84869431;
        
        public const int ESCOMP_COMPILE_ERR154 = 84869461;
        
        public const int ESCOMP_COMPILE_ERR159 = 84869472;
        
        public const int ESCOMP_COMPILE_ERR160 = 84869473;
        
        public const int ESCOMP_COMPILE_ERR161 = 84869474;
        
        public const int ESCOMP_COMPILE_ERR162 = 84869475;
        
        public const int ESCOMP_COMPILE_ERR165 = 84869478;
        
        public const int ESCOMP_COMPILE_ERR167 = 84869480;
        
        public const int ESCOMP_COMPILE_ERR168 = 84869481;
        
        public const int ESCOMP_COMPILE_ERR_END = 84869490;
        
        public const int ESCOMP_COMPILE_ERR_TIMER_WO_DEV_T = 84869495;
        
        public const int ESCOMP_COMPILE_ERR_TIMER_WO_DEV_C = 84869496;
        
        public const int ESCOMP_COMPILE_ERR_CONST_FOR_SHIFT = 84869497;
        
        public const int ESCOMP_COMPILE_ERR_ILL_OP_IN_SFC = 84869504;
        
        public const int ESCOMP_COMPILE_ERR_TIMER_WO_EXT_T = 84869505;
        
        public const int ESCOMP_COMPILE_ERR_TIMER_WO_EXT_C = 84869506;
        
        public const int ESCOMP_COMPILE_TWO_FENDS = 84869507;
        
        public const int ESCOMP_COMPILE_I_BEORE_FEND = 84869508;
        
        public const int ESCOMP_COMPILE_I_NOT_IN_FUN_OR_FB = 84869510;
        
        public const int ESCOMP_COMPILE_ERR_SM701 = 84869513;
        
        public const int ESCOMP_COMPILE_ERR_CONCAT_SAME_DEVICE = 84869526;
        
        public const int ESCOMP_COMPILE_ERR_GET_ADDR_OF_INDEXED_DEV = 84869527;
        
        public const int ESCOMP_COMPILE_ERR_GET_ADDR_TYPE_MISMATCH = 84869528;
        
        public const int ESCOMP_COMPILE_ERR_GET_ADDR_OF_DUV = 84869529;
        
        public const int ESCOMP_COMPILE_ERR_SSQ_STRING = 84869637;
        
        public const int ESCOMP_COMPILE_ERR_INSERT_SAME_DEVICE = 84869638;
        
        public const int ESCOMP_COMPILE_WARNING_M8023 = 84869639;
        
        public const int ESCOMP_COMPILE_ERR_NO_STRING_COMPARISON = 84869640;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_ADR = 84873216;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_TYPE = 84873217;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_SIZE = 84873218;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_INDEX = 84873219;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_RANGE = 84873220;
        
        public const int ESCOMP_COMPILE_ERR_NO_PERCENT = 84873223;
        
        public const int ESCOMP_COMPILE_ERR_NUM_ARGUM = 84873224;
        
        public const int ESCOMP_COMPILE_ERR_ADRESSOVERLAP = 84873232;
        
        public const int ESCOMP_COMPILE_ERR_ARGUMENTLIST = 84873233;
        
        public const int ESCOMP_COMPILE_ERR_INVALIDHANDLE = 84873235;
        
        public const int ESCOMP_COMPILE_ERR_ADRESS_NOTFOUND = 84873237;
        
        public const int ESCOMP_COMPILE_ERR_ATTRIB_NOTFOUND = 84873238;
        
        public const int ESCOMP_COMPILE_ERR_ADR_TOOLONG = 84873239;
        
        public const int ESCOMP_COMPILE_ERR_ACCESS_SIZE = 84873241;
        
        public const int ESCOMP_COMPILE_ERR_CONFIG_NOTFOUND = 84873249;
        
        public const int ESCOMP_COMPILE_ERR_WRONG_INPUT = 84873254;
        
        public const int ESCOMP_COMPILE_ERR_DENY_ACCESS = 84873256;
        
        public const int ESCOMP_COMPILE_ERR_ADR_MISSING = 84873257;
        
        public const int ESCOMP_COMPILE_ERR_ACCESS_KIND = 84873264;
        
        public const int ESCOMP_COMPILE_ERR_NO_ADR_SPACE = 84873265;
        
        public const int ESCOMP_COMPILE_ERR_DIRECT_LAB_USED = 84873266;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_BIT = 84873268;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_WORD = 84873269;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_T_100 = 84873270;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_T_10 = 84873271;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_T = 84873272;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_T_CONT = 84873273;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_C = 84873280;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_STEP = 84873281;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_ST = 84873282;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_P = 84873283;
        
        public const int ESCOMP_COMPILE_ERR_AOD_ASSIGNMENT = 84873299;
        
        public const int ESCOMP_COMPILE_ERR_AOD_ASSIGNMENT_TMP = 84873303;
        
        public const int ESCOMP_COMPILE_ERR_DUT_TMP = 84873304;
        
        public const int ESCOMP_COMPILE_ERR_ASSIGNED_DEVICE = 84873369;
        
        public const int ESCOMP_COMPILE_ERR_FILEREGISTER_NOSUPPORT = 84873472;
        
        public const int ESCOMP_COMPILE_COMMERR_NEWFAILED = 84873728;
        
        public const int ESCOMP_COMPILE_COMMERR_MONITORNEWFAILED = 84873729;
        
        public const int ESCOMP_COMPILE_SKA_MONITOR_ERR_NOTALLOWED = 84873730;
        
        public const int ESCOMP_COMPILE_CHECK_EVENT_ERROR = 84873731;
        
        public const int ESCOMP_COMPILE_CHECK_EVENT_ERROR_QNA = 84873732;
        
        public const int ESCOMP_COMPILE_CHECK_EVENT_ERROR_Q = 84873733;
        
        public const int ESCOMP_COMPILE_CHECK_EVENT_ERROR_SSQ = 84873734;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_WORD_VAR_RETAIN = 84873735;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_BIT_VAR_RETAIN = 84873736;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_T_VAR_RETAIN = 84873737;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_ST_VAR_RETAIN = 84873744;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_C_VAR_RETAIN = 84873745;
        
        public const int ESCOMP_COMPILE_ERR_LESS_VRD_WORD_VAR_RETAIN = 84873746;
        
        public const int ESCOMP_COMPILE_ERR_LESS_VRD_BIT_VAR_RETAIN = 84873747;
        
        public const int ESCOMP_COMPILE_ERR_LESS_VRD_T_VAR_RETAIN = 84873748;
        
        public const int ESCOMP_COMPILE_ERR_LESS_VRD_ST_VAR_RETAIN = 84873749;
        
        public const int ESCOMP_COMPILE_ERR_LESS_VRD_C_VAR_RETAIN = 84873750;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_BIT_VAR_TMP = 84873751;
        
        public const int ESCOMP_COMPILE_ERR_LESS_SYS_WORD_VAR_TMP = 84873752;
        
        public const int ESCOMP_COMPILE_NOTCONSTONINPUTNAME_EX = 84680980;
        
        public const int ESCOMP_GETSYSTEMADDRESS_KIND_ILLEGAL_ERR = 84738049;
        
        public const int ESCOMP_GETSYSTEMADDRESS_INFO_NOTSET_ERR = 84738050;
        
        public const int ESCOMP_GETSYSTEMADDRESS_INFO_ILLEGAL_ERR = 84738051;
        
        public const int ESCOMP_GETSYSTEMADDRESS_MELSECADDRESS_NOSET_ERR = 84738052;
        
        public const int ESCOMP_SETSYMBOLICDATA_DIRECTORY_NOTSET_ERR = 84803585;
        
        public const int ESCOMP_SETSYMBOLICDATA_WORKSPACE_NOTSET_ERR = 84803586;
        
        public const int ESCOMP_SETSYMBOLICDATA_PROJECT_NOTSET_ERR = 84803587;
        
        public const int ESCOMP_SETSYMBOLICDATA_FILENAMELIST_NOTSET_ERR = 84803588;
        
        public const int ESCOMP_SETSYMBOLICDATA_SYMBOLICDATA_CREATE_ERR = 84803589;
        
        public const int ESCOMP_GETSYMBOLICDATA_DIRECTORY_NOTSET_ERR = 84869121;
        
        public const int ESCOMP_GETSYMBOLICDATA_WORKSPACE_NOTSET_ERR = 84869122;
        
        public const int ESCOMP_GETSYMBOLICDATA_PROJECT_NOTSET_ERR = 84869123;
        
        public const int ESCOMP_GETSYMBOLICDATA_FILENAMELIST_NOTSET_ERR = 84869124;
        
        public const int ESCOMP_GETSYMBOLICDATA_SYMBOLICDATA_CREATE_ERR = 84869125;
        
        public const int ESCOMP_GETUSERDATA_NOTFOUND_ERR = 84869137;
        
        public const int ESCOMP_DELETERESOURCE_NOTFOUND_ERR = 84869377;
        
        public const int ESCOMP_PROGRAMCHECK_ERROR_OVER = 84677126;
        
        public const int ESCOMP_COMPILE_STATUS_WORD_USE = 84873985;
        
        public const int ESCOMP_COMPILE_STATUS_WORD_UNUSE = 84873986;
        
        public const int ESCOMP_COMPILE_STATUS_WORD_RETAIN_USE = 84873987;
        
        public const int ESCOMP_COMPILE_STATUS_WORD_RETAIN_UNUSE = 84873988;
        
        public const int ESCOMP_COMPILE_STATUS_BIT_USE = 84873989;
        
        public const int ESCOMP_COMPILE_STATUS_BIT_UNUSE = 84873990;
        
        public const int ESCOMP_COMPILE_STATUS_BIT_RETAIN_USE = 84873991;
        
        public const int ESCOMP_COMPILE_STATUS_BIT_RETAIN_UNUSE = 84873992;
        
        public const int ESCOMP_COMPILE_STATUS_POINTER_USE = 84873993;
        
        public const int ESCOMP_COMPILE_STATUS_POINTER_UNUSE = 84874000;
        
        public const int ESCOMP_COMPILE_STATUS_TIMER_USE = 84874001;
        
        public const int ESCOMP_COMPILE_STATUS_TIMER_UNUSE = 84874002;
        
        public const int ESCOMP_COMPILE_STATUS_TIMER_RETAIN_USE = 84874003;
        
        public const int ESCOMP_COMPILE_STATUS_TIMER_RETAIN_UNUSE = 84874004;
        
        public const int ESCOMP_COMPILE_STATUS_TIMER10_USE = 84874005;
        
        public const int ESCOMP_COMPILE_STATUS_TIMER10_UNUSE = 84874006;
        
        public const int ESCOMP_COMPILE_STATUS_TIMER10_RETAIN_USE = 84874007;
        
        public const int ESCOMP_COMPILE_STATUS_TIMER10_RETAIN_UNUSE = 84874008;
        
        public const int ESCOMP_COMPILE_STATUS_ESTIMER_USE = 84874009;
        
        public const int ESCOMP_COMPILE_STATUS_ESTIMER_UNUSE = 84874016;
        
        public const int ESCOMP_COMPILE_STATUS_ESTIMER_RETAIN_USE = 84874017;
        
        public const int ESCOMP_COMPILE_STATUS_ESTIMER_RETAIN_UNUSE = 84874018;
        
        public const int ESCOMP_COMPILE_STATUS_COUNTER_USE = 84874019;
        
        public const int ESCOMP_COMPILE_STATUS_COUNTER_UNUSE = 84874020;
        
        public const int ESCOMP_COMPILE_STATUS_COUNTER_RETAIN_USE = 84874021;
        
        public const int ESCOMP_COMPILE_STATUS_COUNTER_RETAIN_UNUSE = 84874022;
        
        public const int ESCOMP_COMPILE_STATUS_STEP_USE = 84874023;
        
        public const int ESCOMP_COMPILE_STATUS_STEP_UNUSE = 84874024;
        
        public const int ESDB3_PRJ_ERR_SUCCESS = 0;
        
        public const int ESDB3_PRJ_ERR_FAIL = 50724865;
        
        public const int ESDB3_PRJ_ERR_UNSUPPORTED = 50724866;
        
        public const int ESDB3_PRJ_ERR_BAD_ENVIRONMENT = 50724881;
        
        public const int ESDB3_PRJ_ERR_VARIANT_MARSHAL = 50724882;
        
        public const int ESDB3_PRJ_ERR_WRONG_PARAMETER = 50724883;
        
        public const int ESDB3_PRJ_ERR_INITIALIZE = 50724884;
        
        public const int ESDB3_PRJ_ERR_BAD_ALLOC = 50724885;
        
        public const int ESDB3_PRJ_ERR_UNKNOWN_SEH_EXCEPTION = 50724896;
        
        public const int ESDB3_PRJ_ERR_ACCESS_VIOLATION = 50724897;
        
        public const int ESDB3_PRJ_ERR_DATATYPE_MISALIGNMENT = 50724898;
        
        public const int ESDB3_PRJ_ERR_BREAKPOINT = 50724899;
        
        public const int ESDB3_PRJ_ERR_SINGLE_STEP = 50724900;
        
        public const int ESDB3_PRJ_ERR_ARRAY_BOUNDS_EXCEEDED = 50724901;
        
        public const int ESDB3_PRJ_ERR_FLT_DENORMAL_OPERAND = 50724902;
        
        public const int ESDB3_PRJ_ERR_FLT_DIVIDE_BY_ZERO = 50724903;
        
        public const int ESDB3_PRJ_ERR_FLT_INEXACT_RESULT = 50724904;
        
        public const int ESDB3_PRJ_ERR_FLT_INVALID_OPERATION = 50724905;
        
        public const int ESDB3_PRJ_ERR_FLT_OVERFLOW = 50724906;
        
        public const int ESDB3_PRJ_ERR_FLT_STACK_CHECK = 50724907;
        
        public const int ESDB3_PRJ_ERR_FLT_UNDERFLOW = 50724908;
        
        public const int ESDB3_PRJ_ERR_INT_DIVIDE_BY_ZERO = 50724909;
        
        public const int ESDB3_PRJ_ERR_INT_OVERFLOW = 50724910;
        
        public const int ESDB3_PRJ_ERR_PRIV_INSTRUCTION = 50724911;
        
        public const int ESDB3_PRJ_ERR_IN_PAGE_ERROR = 50724912;
        
        public const int ESDB3_PRJ_ERR_ILLEGAL_INSTRUCTION = 50724913;
        
        public const int ESDB3_PRJ_ERR_NONCONTINUABLE_EXCEPTION = 50724914;
        
        public const int ESDB3_PRJ_ERR_STACK_OVERFLOW = 50724915;
        
        public const int ESDB3_PRJ_ERR_INVALID_DISPOSITION = 50724916;
        
        public const int ESDB3_PRJ_ERR_GUARD_PAGE = 50724917;
        
        public const int ESDB3_PRJ_ERR_SEH_INVALID_HANDLE = 50724918;
        
        public const int ESDB3_PRJ_ERR_UNKNOWN_EXCEPTION = 50724928;
        
        public const int ESDB3_PRJ_ERR_UNKNOWN_STD_EXCEPTION = 50724929;
        
        public const int ESDB3_PRJ_ERR_UNKNOWN_DB3_EXCEPTION = 50724930;
        
        public const int ESDB3_PRJ_ERR_INVALID_HANDLE = 50724961;
        
        public const int ESDB3_PRJ_ERR_SHARING_VIOLATION = 50724962;
        
        public const int ESDB3_PRJ_ERR_NOT_FOUND = 50724963;
        
        public const int ESDB3_PRJ_ERR_FILE_OPENED = 50724964;
        
        public const int ESDB3_PRJ_ERR_ACCESS_DENIED = 50724965;
        
        public const int ESDB3_PRJ_ERR_TRANSACTION = 50724966;
        
        public const int ESDB3_PRJ_ERR_NOT_FILE_OPENED = 50724967;
        
        public const int ESDB3_PRJ_ERR_COMPRESSE_FAILED = 50724968;
        
        public const int ESDB3_PRJ_ERR_PROJECT_FILE_BROKEN = 50724969;
        
        public const int ESDB3_PRJ_ERR_DOUBLE_REGISTERATION = 50724993;
        
        public const int ESDB3_PRJ_ERR_EXTENSION_ALREADY_EXISTED = 50724994;
        
        public const int ESDB3_PRJ_ERR_XML_ENCODE_FAILED = 50725121;
        
        public const int ESDB3_PRJ_ERR_XML_WRITE_FAILED = 50725122;
        
        public const int ESDB3_PRJ_ERR_ZARC_Z_MASK = 50725376;
        
        public const int ESDB3_PRJ_ERR_ZARC_Z_ERRNO = 50725377;
        
        public const int ESDB3_PRJ_ERR_ZARC_Z_STREAM_ERROR = 50725378;
        
        public const int ESDB3_PRJ_ERR_ZARC_Z_DATA_ERROR = 50725379;
        
        public const int ESDB3_PRJ_ERR_ZARC_Z_MEM_ERROR = 50725380;
        
        public const int ESDB3_PRJ_ERR_ZARC_Z_BUF_ERROR = 50725381;
        
        public const int ESDB3_PRJ_ERR_ZARC_Z_VERSION_ERROR = 50725382;
        
        public const int ESDB3_PRJ_ERR_ZARC_ZIP_PARAMERROR = 50725383;
        
        public const int ESDB3_PRJ_ERR_ZARC_ZIP_BADZIPFILE = 50725384;
        
        public const int ESDB3_PRJ_ERR_ZARC_ZIP_INTERNALERROR = 50725385;
        
        public const int ESDB3_PRJ_ERR_ZARC_ZIP_UNKNOWN = 50725392;
        
        public const int ESDB3_PRJ_ERR_ZARC_UNZ_END_OF_LIST_OF_FILE = 50725393;
        
        public const int ESDB3_PRJ_ERR_ZARC_UNZ_PARAMERROR = 50725394;
        
        public const int ESDB3_PRJ_ERR_ZARC_UNZ_BADZIPFILE = 50725395;
        
        public const int ESDB3_PRJ_ERR_ZARC_UNZ_INTERNALERROR = 50725396;
        
        public const int ESDB3_PRJ_ERR_ZARC_UNZ_CRCERROR = 50725397;
        
        public const int ESDB3_PRJ_ERR_ZARC_UNZ_UNKNOWN = 50725398;
        
        public const int ESDB3_PRJ_ERR_ZARC_NOT_FOUND = 50725409;
        
        public const int ESDB3_PRJ_ERR_ZARC_OPEN_FAILED = 50725410;
        
        public const int ESDB3_PRJ_ERR_NOT_FOUND_REPOSITORY = 50725633;
        
        public const int ESDB3_PRJ_ERR_UINT64_OVERFLOW = 50725634;
        
        public const int ESDB3_PRJ_ERR_REVISIONCONTROLLIB_FAIL = 50725635;
        
        public const int ESDISKDRIVE_NO_COMMAND = 100728833;
        
        public const int ESDISKDRIVE_MEMORY_ALLOC_ERR = 100728834;
        
        public const int ESDISKDRIVE_LOAD_ERR = 100728835;
        
        public const int ESDISKDRIVE_EXE_FAILED_ERR = 100728836;
        
        public const int ESDISKDRIVE_ERR_REQUEST_CANCEL = 100728837;
        
        public const int ESDISKDRIVE_OPEN_ERR = 100732929;
        
        public const int ESDISKDRIVE_NO_OPEN_ERR = 100732930;
        
        public const int ESDISKDRIVE_CPU_TYPE_ERR = 100732931;
        
        public const int ESDISKDRIVE_FILE_TYPE_ERR = 100732932;
        
        public const int ESDISKDRIVE_FILENAME_ERR = 100732933;
        
        public const int ESDISKDRIVE_DRIVENAME_ERR = 100732934;
        
        public const int ESDISKDRIVE_READ_DATA_ERR = 100732935;
        
        public const int ESDISKDRIVE_DATACRC_ERR = 100732936;
        
        public const int ESDISKDRIVE_ERR_FILEDELETE = 100732937;
        
        public const int ESDISKDRIVE_ERR_FOLDER_TYPE = 100732938;
        
        public const int ESDISKDRIVE_ERR_FOLDER_CREATE = 100732939;
        
        public const int ESDISKDRIVE_ERR_CREATE_FLAG = 100732940;
        
        public const int ESDISKDRIVE_COMMON_HEADER_DATA_ERR = 100732941;
        
        public const int ESDISKDRIVE_FILE_WRITE_ERR = 100732942;
        
        public const int ESDISKDRIVE_ERR_FILENOT_FOUND = 100732943;
        
        public const int ESDISKDRIVE_ERR_OFFSET_ADDRESS = 100732944;
        
        public const int ESDISKDRIVE_ERR_DISK_FULL = 100732945;
        
        public const int ESDISKDRIVE_ERR_FILE_ACCESS_FAILED = 100732946;
        
        public const int ESDISKDRIVE_ERR_FOLDERNOT_FOUND = 100732947;
        
        public const int ESDISKDRIVE_FILE_READWRITE = 100732948;
        
        public const int ESDISKDRIVE_KEYWORD_ERR = 100732949;
        
        public const int ESDISKDRIVE_KEYWORD_CHECK_ERR = 100732950;
        
        public const int ESDISKDRIVE_STATUS_ERR = 100732951;
        
        public const int ESDISKDRIVE_GETPROCADDRESS_ERR = 100732952;
        
        public const int ESDISKDRIVE_REGISTKEY_OPEN_ERR = 100732953;
        
        public const int ESDISKDRIVE_REGIST_RETREIVAL_ERR = 100732954;
    }
}
