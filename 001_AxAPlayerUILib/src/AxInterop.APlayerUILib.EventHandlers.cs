/*
 * Declares the delegate types used to subscribe to the player control's events. Each delegate
 * matches one event and takes the sender plus an argument object of the same-named
 * _IPlayerEvents_…Event class.
 */
namespace AxAPlayerUILib {
    
    /// <summary>
    /// A handler gets the raised event's data only through the argument object `e`. The handler's
    /// signature must match the delegate exactly to be attached.
    /// </summary>
    public delegate void _IPlayerEvents_OnMessageEventHandler(object sender, _IPlayerEvents_OnMessageEvent e);
    
    public delegate void _IPlayerEvents_OnStateChangedEventHandler(object sender, _IPlayerEvents_OnStateChangedEvent e);
    
    public delegate void _IPlayerEvents_OnSeekCompletedEventHandler(object sender, _IPlayerEvents_OnSeekCompletedEvent e);
    
    public delegate void _IPlayerEvents_OnBufferEventHandler(object sender, _IPlayerEvents_OnBufferEvent e);
    
    public delegate void _IPlayerEvents_OnDownloadCodecEventHandler(object sender, _IPlayerEvents_OnDownloadCodecEvent e);
    
    public delegate void _IPlayerEvents_OnFlashReadyStateChangeEventHandler(object sender, _IPlayerEvents_OnFlashReadyStateChangeEvent e);
    
    public delegate void _IPlayerEvents_OnFlashProgressEventHandler(object sender, _IPlayerEvents_OnFlashProgressEvent e);
    
    public delegate void _IPlayerEvents_OnFlashCommandEventHandler(object sender, _IPlayerEvents_OnFlashCommandEvent e);
    
    public delegate void _IPlayerEvents_OnFlashCallEventHandler(object sender, _IPlayerEvents_OnFlashCallEvent e);
    
    public delegate void _IPlayerEvents_OnDocumentCompleteEventHandler(object sender, _IPlayerEvents_OnDocumentCompleteEvent e);
    
    /// <summary>
    /// Like the other delegates here, this one carries no return value, so handlers cannot report
    /// anything back through it.
    /// </summary>
    public delegate void _IPlayerEvents_OnPictureLBtnDownEventHandler(object sender, _IPlayerEvents_OnPictureLBtnDownEvent e);
}
