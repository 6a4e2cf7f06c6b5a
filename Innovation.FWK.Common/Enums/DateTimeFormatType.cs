/*
 * Date, date-time or time format choices, with Date as the zero default.
 */
using System;

namespace Innovation.FWK.Common.Enums
{
    public enum DateTimeFormatType
    {
        Date,
        DateTime,
        Time
    }
}
