/*
 * Plain result object for a card record sync, with a numeric result code and a message,
 * transaction ID, timestamp and extension held as text. It has no behavior; each property reads or
 * writes its backing field directly.
 */
namespace Seldalio.Campus.Protocol.Wes.Alsazo.Mod {
    public class CardRecordSyncResult {

        private int resultCodeField;

        private string resultMsgField;

        private string transactionIDField;

        private string timeStampField;

        private string extensionField;

        /// <summary>
        /// This is an int, so an unset result reads as 0, while the string properties read as null.
        /// </summary>
        public int ResultCode
        {
            get
            {
                return this.resultCodeField;
            }
            set
            {
                this.resultCodeField = value;
            }
        }

        public string ResultMsg
        {
            get
            {
                return this.resultMsgField;
            }
            set
            {
                this.resultMsgField = value;
            }
        }

        public string TransactionID
        {
            get
            {
                return this.transactionIDField;
            }
            set
            {
                this.transactionIDField = value;
            }
        }

        /// <summary>
        /// Held as a string; this class does no parsing or formatting of the time.
        /// </summary>
        public string TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }

        public string Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }
    }
}
