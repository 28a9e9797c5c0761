/*
 * Writes EXIF and GPS tags into a System.Drawing Image. Each tag id from the ID enum is looked up
 * in the ids table to get its data type. AddTag then stamps id, type, byte length and the already
 * encoded value onto a PropertyItem the caller supplies, and sets that item on the image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace MPlayer_FormVer
{
    /// <summary>
    /// EXIF情報を書き込むクラス
    /// </summary>
    public static class Exif
    {
        /// <summary>
        /// EXIFのタグの型
        /// </summary>
        public enum TYPE
        {
            BYTE = 1,
            /// <summary>
            /// Implicit numbering gives ASCII 2, SHORT 3, LONG 4 and RATIONAL 5; after UNDEFINED =
            /// 7 the signed types take 8, 9 and 10. AddTag casts these straight into
            /// PropertyItem.Type.
            /// </summary>
            ASCII, SHORT, LONG, RATIONAL, UNDEFINED = 7,
            S_SHORT, S_LONG, S_RATIONAL
        }

        /// <summary>
        /// EXIFのタグのID
        /// </summary>
        public enum ID
        {
            /// <summary>
            /// Main-image tags and GPS tags share this enum. The GPS ids restart at 0x0000, so
            /// GPS_VER is also the enum's default value.
            /// </summary>
            IMAGE_TITLE = 0x010E, MANUFACTURER = 0x010F, MODEL_NAME = 0x0110, // Type.ASCII
            SOFTWARE = 0x0131, CREATOR = 0x013B, COPYRIGHT = 0x8298, // Type.ASCII;
            EXIF_VER = 0x9000,  // Type.UNDEFINED
            RECORD_DATE = 0x9003, DEGITALIZED_DATE = 0x9004, // Type.ASCII
            GPS_VER = 0x0000, // Type.BYTE
            LAT_NorS = 0x0001, LNG_EorW = 0x0003, // Type.ASCII
            LATITUDE = 0x0002, LONGITUDE = 0x0004, // Type.RATIONAL
            ALT_UNIT = 0x0005, ALTITUDE = 0x0006, //Type.BYTE, Type.RATIONAL
            GPS_TIME = 0x0007, //Type.RATIONAL
            SPEED_UNIT = 0x000C, DIR_UNIT = 0x000E, GPSTYPE = 0x0012, // Type.ASCII
            SPEED = 0x000D, DIR = 0x000F, // Type.RATIONAL
        }

        /// <summary>
        /// Every member of ID has an entry, so AddTag drops a tag only when given an integer cast
        /// to ID that lies outside the enum.
        /// </summary>
        private static readonly Dictionary<ID, TYPE> ids = new Dictionary<ID, TYPE>
        {
            { ID.IMAGE_TITLE, TYPE.ASCII},
            { ID.MANUFACTURER, TYPE.ASCII},
            { ID.MODEL_NAME, TYPE.ASCII},
            { ID.SOFTWARE, TYPE.ASCII},
            { ID.CREATOR, TYPE.ASCII},
            { ID.COPYRIGHT, TYPE.ASCII},

            { ID.EXIF_VER, TYPE.UNDEFINED},
            { ID.RECORD_DATE, TYPE.ASCII},
            { ID.DEGITALIZED_DATE, TYPE.ASCII},

            { ID.GPS_VER, TYPE.BYTE},
            { ID.LAT_NorS, TYPE.ASCII},
            { ID.LATITUDE, TYPE.RATIONAL},
            { ID.LNG_EorW, TYPE.ASCII},
            { ID.LONGITUDE, TYPE.RATIONAL},
            { ID.ALT_UNIT, TYPE.BYTE},
            { ID.ALTITUDE, TYPE.RATIONAL},
            { ID.GPS_TIME, TYPE.RATIONAL},
            { ID.SPEED_UNIT, TYPE.ASCII},
            { ID.SPEED, TYPE.RATIONAL},
            { ID.DIR_UNIT, TYPE.ASCII},
            { ID.DIR, TYPE.RATIONAL},
            { ID.GPSTYPE, TYPE.ASCII},
        };

        /// <summary>
        /// The PropertyItem is overwritten in place on each call, and System.Drawing gives
        /// PropertyItem no public constructor, so one item can be reused for several tags. value
        /// must already be in the tag's encoding, such as a GetRational result for RATIONAL.
        /// </summary>
        public static void AddTag(Image target, PropertyItem prop, Exif.ID tagName, byte[] value)
        {
            TYPE type;
            if (!ids.TryGetValue(tagName, out type))
            {
                return;
            }
            prop.Id = (int)tagName;
            prop.Type = (short)type;
            prop.Len = value.Count();
            prop.Value = value;
            // Formats that cannot hold properties make SetPropertyItem throw
            // NotSupportedException; it is ignored, so that tag is simply not written.
            try { target.SetPropertyItem(prop); } catch (NotSupportedException) { }
        }
    }
}
