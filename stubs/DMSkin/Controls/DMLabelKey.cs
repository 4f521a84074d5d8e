// Stand-in for the DMSkin control library's DMLabelKey: the icon keys that the program's forms
// give a DMLabel. Each key's value is the Font Awesome code point of its glyph, so DMLabel turns
// a key into its glyph with a cast. Keys that the designer files pair with a DM_Text line use
// that glyph; the others use Font Awesome's glyph for the same sign.

namespace DMSkin.Controls
{
    /// <summary>
    /// Icon keys of a DMLabel; each value is the code point of the key's Font Awesome glyph.
    /// </summary>
    public enum DMLabelKey
    {
        /// <summary>user</summary>
        Font_Awesome_5_Free_Solid_900_user = 0xF007,
        /// <summary>th-list</summary>
        Font_Awesome_5_Solid_900_list_alt = 0xF00B,
        /// <summary>cog</summary>
        Font_Awesome_5_Free_Solid_900_setting = 0xF013,
        /// <summary>refresh</summary>
        Font_Awesome_5_Free_Solid_900_cog = 0xF021,
        /// <summary>volume-off</summary>
        mute_1 = 0xF026,
        /// <summary>volume-down</summary>
        voice_1 = 0xF027,
        /// <summary>volume-up</summary>
        media音量大x3 = 0xF028,
        /// <summary>step-backward</summary>
        media上一页按钮x3 = 0xF048,
        /// <summary>backward</summary>
        media快退按钮x3 = 0xF04A,
        /// <summary>play</summary>
        media播放 = 0xF04B,
        /// <summary>pause</summary>
        media暂停 = 0xF04C,
        /// <summary>stop</summary>
        媒体停止x3 = 0xF04D,
        /// <summary>forward</summary>
        media快进按钮x3 = 0xF04E,
        /// <summary>step-forward</summary>
        media下一页按钮x3 = 0xF051,
        /// <summary>eject</summary>
        文件文件夹数据功能元素8 = 0xF052,
        /// <summary>expand</summary>
        video全屏 = 0xF065,
        /// <summary>compress</summary>
        video退出全屏 = 0xF066,
        /// <summary>crop</summary>
        视频 = 0xF125
    }
}
