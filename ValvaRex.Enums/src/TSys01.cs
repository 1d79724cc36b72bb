/*
 * Numbers thirteen members explicitly from 0 to 12, so their integers hold even if members are
 * reordered; no text attributes are applied.
 */
namespace ValvaRex.Enums
{
    public enum TSys01
    {
        APP_NAME = 0,
        OWNER = 1,
        COMPANY = 2,
        SMTP_SERVER = 3,
        SMTP_USER = 4,
        SMTP_PSW = 5,
        SMTP_SSL = 6,
        SMTP_PORT = 7,
        EMAIL_ADDRESS = 8,
        EMAIL_DISPLAY_NAME = 9,
        REFRESH_USER_DATA = 10,
        REFRESH_COOKIE = 11,
        REFRESH_REMEMBER_ME = 12
    }
}
