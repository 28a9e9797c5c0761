/*
 * Holds the compile-time constants shared across the application: launch-check timing, Win32
 * message and key codes, speed conversion factors, cache and thumbnail sizes, initial map
 * settings, file and folder names, and regex fragments. The regex fragments combine into patterns
 * for recording file and folder names. The private fragments are declared after the public
 * patterns that use them, which is allowed because constant values are resolved at compile time.
 */
namespace MPlayer_FormVer
{
    /// <summary>
    /// 固定値を定義するクラス
    /// </summary>
    public static class ConstC
    {
        //-----------------------
        // 共通
        //-----------------------
        public const string MODEL_CODE                    = "RF2";              //共通のモデル名
        public const int    MULTIPLE_LAUNCH_CHECK_TIMES   = 20;                 //二重起動チェック時、待ち合わせ
        /// <summary>
        /// Twenty checks spaced 250 ms apart cover about 5 seconds in total.
        /// </summary>
        public const int    MULTIPLE_LAUNCH_CHECK_INTERVAL= 250;                //二重起動チェック時、確認インターバル

        //-----------------------
        // Windows Messages
        //-----------------------
        public const int WM_KEYDOWN                       = 0x0100;             //キー入力
        /// <summary>
        /// These are the standard Win32 message identifiers, so they can be compared with
        /// Message.Msg in a message filter or WndProc.
        /// </summary>
        public const int WM_LBUTTONDOWN                   = 0x0201;             //マウス左ボタンダウン検出
        public const int WM_LBUTTONDBLCLK                 = 0x0203;             //マウス左ボタンダブルクリック検出
        public const int WM_RBUTTONDOWN                   = 0x0204;             //マウス右ボタンダウン検出
        public const int WM_RBUTTONUP                     = 0x0205;             //マウス右ボタンアップ検出
        public const int WM_RBUTTONDBLCLK                 = 0x0206;             //マウス右ボタンダブルクリック検出

        /// <summary>
        /// These are standard Windows virtual-key codes, which match the values of the Keys
        /// enumeration for the same keys.
        /// </summary>
        public const int VK_ESCAPE                        = 0x1B;               //エスケープ
        public const int VK_SPACE                         = 0x20;               //space
        public const int VK_RETURN                        = 0x0D;               //enter (return)

        //-----------------------
        // 単位換算
        //-----------------------
        public const double KNOT_KMH_RATIO                = 1.852;              //Knot→km/h 換算係数
        /// <summary>
        /// With this factor, 10 knots times 1.15103 gives about 11.51 mph.
        /// </summary>
        public const double KNOT_MPH_RATIO                = 1.15103;            //Knot→MPH  換算係数
        /// <summary>
        /// 1.60934 is the number of kilometres in a mile, so dividing 100 km/h by it gives about
        /// 62.14 mph.
        /// </summary>
        public const double KMH_MPH_RATIO                 = 1.60934;            //km/h→MPH  換算係数

        //-----------------------
        // サムネイル生成
        //-----------------------
        public const int MAX_THUMB_CACHE                  = 5000;               //サムネイルキャッシュ数

        //-----------------------
        // URL参照
        //-----------------------
        public const string INDIRECT_FILE_URL             = "https://www.vendor.example/content/dam/jp/support/car/pcdrinfomapref.txt";    //変換ファイル取得先
        public const string VERSION_CHECK_URL             = "https://www.vendor.example/content/dam/jp/support/car/pcdrinfover.xml";        //version情報infoファイル

        //-----------------------
        // パラメータファイル読込改訂内容
        //-----------------------
        public const double MAP_INIT_X                    = 139.754813d;        //マップの表示位置X座標
        public const double MAP_INIT_Y                    = 35.67773d;          //マップの表示位置Y座標
        public const int    MAP_INIT_ZOOM                 = 13;                 //マップの表示位置縮尺
        public const int    SPEED_IS_MILE                 = 0;                  //速度はマイル（0: No, 1:Yes）
        public const int    INTERPORATE_SPEED_LIMIT       = 150;                //補完速度上限
        public const double DATA_ENTRY_INTERVAL           = 100d;               //手入力での時、入力されるデータ刻み
        
        //-----------------------
        // Timer.Interval
        //-----------------------
        public const int    TIMER_SLIDER_INTERVAL         = 200;                //トラックバー WMP同期間隔

        //-----------------------
        // 時刻描画部表記
        //-----------------------
        public const string TIMECOUNT_NO_MEDIA            = "--:--:--/--:--:--";  //時刻不定表示

        //-----------------------
        // パス名等
        //-----------------------
        public const string PATH_APPDATA                  = "DRIVE_REVIEWER_" + MODEL_CODE;   //Application Dataのサブフォルダパス
        public const string PATH_THUMBS                   = "thumbs";                         //サムネイル保存先名
        public const string EXEC_FFMPEG                   = "ffmpeg.exe";                     //Slicer処理するexeファイル名
        public const string EXEC_THUMBCREATE              = "ThumCreate.exe";                 //サムネイル画像作成exeファイル名

        //-----------------------
        // ファイル名等
        //-----------------------
        public const string SETTING_LOCATION              = @".\SYSTEM";                      //アプリの設定ファイル位置
        public const string SETTING_FILE                  = @"settings.bin";                  //設定ファイル名
        public const string SETTING_FILE_OLD              = @"settings.old";                  //設定ファイル旧名（設定ファイル名バグFIX対応）
        public const string DIRECTORY_INFO_FILE_400       = @"..\SYSTEM\NMEA\";               //リプレイアプリ用情報ファイル格納部２

        //収録ファイル・フォルダ名関係
        public const string PATH_NORMAL                   = "NORMAL";                         //リプレイアプリの情報ファイルのパス格納部２
        /// <summary>
        /// The fragments expand to twelve digits in the order year, month, day, hour, minute and
        /// second. For example, 240131235959 matches, while a month of 13 fails. The pattern has no
        /// anchors, so a match can fall inside a longer name unless the caller adds them.
        /// </summary>
        public const string REG_DR400_FILE                = REG_00_99 + REG_01_12 + REG_01_31 + REG_00_23 + REG_00_59 + REG_00_59;              //リプレイアプリの情報ファイル名 年月日時分秒
        /// <summary>
        /// The first alternative embeds PATH_NORMAL, so renaming that constant also changes the
        /// folders this pattern accepts.
        /// </summary>
        public const string REG_DR400_FOLDER              = "(" + PATH_NORMAL + "|MANUAL|EVENT|PARKING|PICTURE)";                               //リプレイアプリのユーザ格納フォルダ名ベース
        /// <summary>
        /// The extension alternatives are all lower case or all upper case, so a mixed-case name
        /// such as Mp4 matches only if the regex is run with IgnoreCase.
        /// </summary>
        public const string REG_DR400_FILE_VIDEO          = REG_DR400_FILE + ".(mp4|MP4|mov|MOV)";                                              //動画ファイル名
        public const string REG_DR400_FILE_PIC            = REG_DR400_FILE + ".(jpg|JPG)";
        /// <summary>
        /// Any two digits are accepted, so the year is matched as a two-digit value with no range
        /// check.
        /// </summary>
        private const string REG_00_99                    = @"([\d][\d])";                                                                //00-99
        private const string REG_01_12                    = "(0[1-9]|1[0-2])";                                                            //01-12
        /// <summary>
        /// The day is checked apart from the month, so a month of 02 followed by a day of 30 still
        /// matches.
        /// </summary>
        private const string REG_01_31                    = "(0[1-9]|[1-2][\\d]|3[0-1])";                                                 //01-31
        /// <summary>
        /// This accepts 00 to 19 through the first branch and 20 to 23 through the second, so 24 is
        /// rejected.
        /// </summary>
        private const string REG_00_23                    = "([0-1][\\d]|2[0-3])";                                                        //00-23
        private const string REG_00_59                    = "([0-5][\\d])";                                                               //00-59

        // サムネイル画像サイズ
        public const int  THUMB_WIDTH                     = 192;                              //サムネイル画像幅
        /// <summary>
        /// 192 by 108 reduces to 16 by 9, so thumbnails keep a widescreen aspect ratio.
        /// </summary>
        public const int  THUMB_HEIGHT                    = 108;                              //サムネイル画像高さ

        // 時刻不定時
        public const string  INVALID_DATE                 = "1900/1/1 0:0:0";                 //時刻不定時の日付

        // 拡張子
        public const string PIC_FILE_EXT                  = ".JPG";                           // GPS画像ファイル拡張子
        public const string INFO_FILE_EXT_400             = ".NMEA";                          //リプレイアプリの情報ファイル拡張子
    }
}
