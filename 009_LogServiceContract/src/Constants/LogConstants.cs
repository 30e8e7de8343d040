/*
 * Shared format strings for dates and times, plus the marker strings for log text: day change,
 * critical and report tags, end of session and the exception prefix.
 */
namespace Log.Service.Contract.Constants
{
    public class LogConstants
    {
        public const string FORMAT_DATE = "dd/MM/yyyy";
        public const string FORMAT_DATE_TIME = "dd/MM/yyyy - hh:mm:ss";
        public const string FORMAT_TIME = "hh:mm:ss";
        public const string LOG_CHANGE_DAY = "##CONTINUE_NEXT_DAY##";
        public const string LOG_CRITIC_TAG = "##CRITIC##";
        public const string LOG_END_SESION = "##LOG_EOF##";
        public const string LOG_EXCEPTION_TAG = ">>>EXCEPTION:-> ";
        public const string LOG_REPORT_TAG = "##REPORT##";
    }
}
