namespace Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel
{
    /// <summary>
    /// The system label controller's results. IDek_OK is the success code of the SyroBex link
    /// layer, the same as Success; the link's write-end socket connection also counts as done.
    /// </summary>
    public enum SystemLabelResult
    {
        Success = 0,
        IDek_OK = 0,
        Error,
        SYSTEMLABEL_ERROR,
        CONNECTION_ERROR,
        ADAPTER_ERROR,
        DIALOG_ERROR,
        MMS_ERROR,
        MMS_DOUBLE_START,
        MMS_SUBSTUDIO_START,
        NOT_CONNECTION,
        NOT_SUBSCRIBED_TO_SYSTEM_LABEL,
        PROJECT_READ_ONLY,
        SYNCH_AUTO_CONNECTION_ERROR,
        SYSTEMLABEL_ALREADLY_UP_TO_DATE,
        SYSTEMLABEL_DISCONNECTED,
        GLOBAL_LABEL_NOT_CONVERTED,
        IDek_SyroBexLink_WriteEndSocket_Connect,
    }
}
