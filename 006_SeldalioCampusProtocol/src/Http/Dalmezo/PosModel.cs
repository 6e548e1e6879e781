/*
 * Holds the four fields that TransHttp.handleTheRequest parses from a POST form body: device id,
 * card id, card time and photo image. Each is kept as the raw text after its '=', and a field
 * missing from the body stays null.
 */
namespace Seldalio.Campus.Protocol.Http.Dalmezo
{
    public class PosModel
    {
        private string _DeviceID;
        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }

        private string _CardID;
        public string CardID
        {
            get { return _CardID; }
            set { _CardID = value; }
        }

        private string _CardTime;
        public string CardTime
        {
            get { return _CardTime; }
            set { _CardTime = value; }
        }

        private string _PhotoImg;
        public string PhotoImg
        {
            get { return _PhotoImg; }
            set { _PhotoImg = value; }
        }
        
    }

    
}
