// Stand-in for the interop assembly of the APlayer COM control (Interop.APlayerUILib).
// There is no COM on this machine: these are the interfaces AxAPlayerUILib.AxPlayer
// forwards to and the coclass its CLSID names, so the wrapper and its callers build.
using System.Runtime.InteropServices;

namespace APlayerUILib
{
    [Guid("23a860e9-0c41-4e01-9206-d3fc0e413646")]
    public interface IPlayer
    {
        object GetAPlayerObject();
        bool IsFullScreen();
        void SetFullScreen(bool bFullScreen);
        int AddElement(int nType, string strURL);
        bool RemoveElement(int nElementID);
        void SetElementVisible(int nElementID, bool bVisible);
        void SetElementPosition(int nElementID, int nPosMode, int nLeft, int nTop, int nWidth, int nHeight);
        object GetElementObject(int nElementID);
        void EnableElement(int nElementID, bool bEnable);
        bool IsElementEnabled(int nElementID);
        void SetElementAlpha(int nElementID, int nAlpha);
        string CallFlashFunction(int nElementID, string request);
        bool SetForegroundElement(int nElementID);
        void EnableAllElements(bool bEnable);
        bool IsElementVisible(int nElementID);
        void SetAllElementsVisible(bool bVisible);
        int GetElementsNumber();
        int GetElementAlpha(int nElementID);
        void ShowDefaultControlBar(bool bShow, int nControlBarHeight);
        void SetReturnValue(int nElementID, string request);
        string GetVersion();
        void SetCursorVisible(bool bVisible);
        void EnableDbClickFullScreen(bool bEnable);
        void SetConfig(int nConfigId, int lVal);
        int GetConfig(int nConfigId);
    }

    [Guid("23a860e9-0c41-4e01-9206-d3fc0e413647")]
    public interface _IPlayerEvents
    {
        void OnMessage(int nMessage, int wParam, int lParam);
        void OnStateChanged(int nOldState, int nNewState);
        void OnOpenSucceeded();
        void OnSeekCompleted(int nPosition);
        void OnBuffer(int nPercent);
        void OnVideoSizeChanged();
        void OnDownloadCodec(string strCodecPath);
        void OnFlashReadyStateChange(int nElementID, int nNewState);
        void OnFlashProgress(int nElementID, int nPercentDone);
        void OnFlashCommand(int nElementID, string command, string args);
        void OnFlashCall(int nElementID, string args);
        void OnDocumentComplete(int nElementID, string uRL);
        void OnPictureLBtnDown(int nElementID);
    }

    /// <summary>
    /// The coclass of CLSID 23a860e9-0c41-4e01-9206-d3fc0e413645; no player is registered here.
    /// </summary>
    [Guid("23a860e9-0c41-4e01-9206-d3fc0e413645")]
    public class PlayerClass
    {
    }
}
