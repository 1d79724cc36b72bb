/*
 * Members have no explicit values or attributes, so each value is its position counting from 0.
 * DISCN is 21 and WELC is 22, and inserting a member shifts every later value.
 */
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    public enum TEmail
    {
        REQPW,
        ACTUS,
        WRN15,
        WRN7,
        WRN3,
        STOP,
        INVCT,
        EXPTR,
        DISAB,
        CONTR,
        GG180,
        LONGT,
        FSTMD,
        INVOICE_HEADER,
        INVOICE_HEAD_COUPONS,
        INVOICE_HEAD_SERVICE,
        INVOICE_HEAD_OPERATO,
        INVOICE_COMM_OPERATO,
        INVOICE_COMM_SERVICE,
        INVOICE_COMM_COUPONS,
        INVOICE_EMAIL,
        DISCN,
        WELC,
    }
}
