/*
 * Plain holder for one access record: device ID, card ID, card time and card type, all kept as
 * strings. It does no validation or conversion, so a time stays in whatever text form the caller
 * supplies.
 */
namespace Seldalio.Campus.Protocol.Wes.Alsazo.Mod {
    public class AccessRecord {

        private string deviceIDField;

        private string cardIDField;

        private string cardTimeField;

        private string cardTypeField;

        public string DeviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }

        public string CardID {
            get {
                return this.cardIDField;
            }
            set {
                this.cardIDField = value;
            }
        }

        /// <summary>
        /// Kept as text; nothing here parses or checks the time format.
        /// </summary>
        public string CardTime {
            get {
                return this.cardTimeField;
            }
            set {
                this.cardTimeField = value;
            }
        }

        public string CardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
    }
}
