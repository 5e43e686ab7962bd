/*
 * Exception raised for mapping failures, identified by a numeric code such as 101 or 102 from
 * ObjectMap. The two-argument constructor keeps the exception that caused the failure in
 * SourceError.
 */
using System;
namespace ElteFen.Data {
    public class MappingError : Exception {
        private string mMessage;
        private int mNumber=0;
        private Exception mSourceError = null;
        public MappingError() {

        }
        public MappingError(int number) {
            mNumber = number;
        }
        public MappingError(int number , Exception sourceerr) {
            mNumber = number;
            SourceError = sourceerr;
        }

        /// <summary>
        /// Returns the private message field in place of the base exception's message.
        /// </summary>
        public override string Message {
            get {
                return mMessage ;
            }
        }

        public int Number {
            get {
                return mNumber;
            }
            set {
                mNumber = value;
            }
        }
        public Exception SourceError {
            get {
                return mSourceError;
            }
            set {
                mSourceError = value;
            }
        }
    }
}
