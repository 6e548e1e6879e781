/*
 * Receives the player control's COM event callbacks through the _IPlayerEvents interface and
 * forwards each one to the owning AxPlayer wrapper. Each callback wraps its arguments in a
 * matching event-arguments object and calls the corresponding Raise method on the parent, which
 * then notifies the .NET event handlers. The only state is the parent reference set in the
 * constructor.
 */
namespace AxAPlayerUILib {
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM sees this object only
    /// through the interfaces it implements, such as _IPlayerEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPlayerEventMulticaster : APlayerUILib._IPlayerEvents {
        
        /// <summary>
        /// Every callback dereferences this field without checking it, so constructing with a null
        /// parent makes the first event throw NullReferenceException.
        /// </summary>
        private AxPlayer parent;
        
        public AxPlayerEventMulticaster(AxPlayer parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// The three integers pass through unchanged; no message number is interpreted here.
        /// </summary>
        public virtual void OnMessage(int nMessage, int wParam, int lParam) {
            AxAPlayerUILib._IPlayerEvents_OnMessageEvent e = new AxAPlayerUILib._IPlayerEvents_OnMessageEvent(nMessage, wParam, lParam);
            // The sender is the parent control, not this multicaster, so handlers receive the
            // AxPlayer that raised the event.
            parent.RaiseOnOnMessage(parent, e);
        }
        
        public virtual void OnStateChanged(int nOldState, int nNewState) {
            AxAPlayerUILib._IPlayerEvents_OnStateChangedEvent e = new AxAPlayerUILib._IPlayerEvents_OnStateChangedEvent(nOldState, nNewState);
            parent.RaiseOnOnStateChanged(parent, e);
        }
        
        public virtual void OnOpenSucceeded() {
            // Callbacks with no COM arguments use a plain EventArgs instead of a dedicated event
            // class.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnOpenSucceeded(parent, e);
        }
        
        public virtual void OnSeekCompleted(int nPosition) {
            AxAPlayerUILib._IPlayerEvents_OnSeekCompletedEvent e = new AxAPlayerUILib._IPlayerEvents_OnSeekCompletedEvent(nPosition);
            parent.RaiseOnOnSeekCompleted(parent, e);
        }
        
        /// <summary>
        /// The percentage passes through unchecked; no range is enforced here.
        /// </summary>
        public virtual void OnBuffer(int nPercent) {
            AxAPlayerUILib._IPlayerEvents_OnBufferEvent e = new AxAPlayerUILib._IPlayerEvents_OnBufferEvent(nPercent);
            parent.RaiseOnOnBuffer(parent, e);
        }
        
        public virtual void OnVideoSizeChanged() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnVideoSizeChanged(parent, e);
        }
        
        /// <summary>
        /// The codec path string reaches handlers as received, including null if COM supplies none.
        /// </summary>
        public virtual void OnDownloadCodec(string strCodecPath) {
            AxAPlayerUILib._IPlayerEvents_OnDownloadCodecEvent e = new AxAPlayerUILib._IPlayerEvents_OnDownloadCodecEvent(strCodecPath);
            parent.RaiseOnOnDownloadCodec(parent, e);
        }
        
        public virtual void OnFlashReadyStateChange(int nElementID, int nNewState) {
            AxAPlayerUILib._IPlayerEvents_OnFlashReadyStateChangeEvent e = new AxAPlayerUILib._IPlayerEvents_OnFlashReadyStateChangeEvent(nElementID, nNewState);
            parent.RaiseOnOnFlashReadyStateChange(parent, e);
        }
        
        public virtual void OnFlashProgress(int nElementID, int nPercentDone) {
            AxAPlayerUILib._IPlayerEvents_OnFlashProgressEvent e = new AxAPlayerUILib._IPlayerEvents_OnFlashProgressEvent(nElementID, nPercentDone);
            parent.RaiseOnOnFlashProgress(parent, e);
        }
        
        /// <summary>
        /// The command and args strings are passed through in order, unparsed.
        /// </summary>
        public virtual void OnFlashCommand(int nElementID, string command, string args) {
            AxAPlayerUILib._IPlayerEvents_OnFlashCommandEvent e = new AxAPlayerUILib._IPlayerEvents_OnFlashCommandEvent(nElementID, command, args);
            parent.RaiseOnOnFlashCommand(parent, e);
        }
        
        public virtual void OnFlashCall(int nElementID, string args) {
            AxAPlayerUILib._IPlayerEvents_OnFlashCallEvent e = new AxAPlayerUILib._IPlayerEvents_OnFlashCallEvent(nElementID, args);
            parent.RaiseOnOnFlashCall(parent, e);
        }
        
        public virtual void OnDocumentComplete(int nElementID, string uRL) {
            AxAPlayerUILib._IPlayerEvents_OnDocumentCompleteEvent e = new AxAPlayerUILib._IPlayerEvents_OnDocumentCompleteEvent(nElementID, uRL);
            parent.RaiseOnOnDocumentComplete(parent, e);
        }
        
        /// <summary>
        /// Only the element identifier is forwarded; no coordinates or button state reach the
        /// handler.
        /// </summary>
        public virtual void OnPictureLBtnDown(int nElementID) {
            AxAPlayerUILib._IPlayerEvents_OnPictureLBtnDownEvent e = new AxAPlayerUILib._IPlayerEvents_OnPictureLBtnDownEvent(nElementID);
            parent.RaiseOnOnPictureLBtnDown(parent, e);
        }
    }
}
