namespace PrireRio
{
    /// <summary>
    /// перечисление виртуальных кодов клавиш
    /// </summary>
    public enum VK : int
    {
        /// <summary>
        /// Windows virtual-key codes. Digits and letters equal the ASCII codes of '0'–'9' and
        /// upper-case 'A'–'Z', so Vk_a is 0x41 whatever the Shift state.
        /// </summary>
        Vk_0 = 0x30,
        Vk_1 = 0x31,
        Vk_2 = 0x32,
        Vk_3 = 0x33,
        Vk_4 = 0x34,
        Vk_5 = 0x35,
        Vk_6 = 0x36,
        Vk_7 = 0x37,
        Vk_8 = 0x38,
        Vk_9 = 0x39,
        Vk_a = 0x41,
        Vk_b = 0x42,
        Vk_c = 0x43,
        Vk_d = 0x44,
        Vk_e = 0x45,
        Vk_f = 0x46,
        Vk_g = 0x47,
        Vk_h = 0x48,
        Vk_i = 0x49,
        Vk_j = 0x4a,
        Vk_k = 0x4b,
        Vk_l = 0x4c,
        Vk_m = 0x4d,
        Vk_n = 0x4e,
        Vk_o = 0x4f,
        Vk_p = 0x50,
        Vk_q = 0x51,
        Vk_r = 0x52,
        Vk_s = 0x53,
        Vk_t = 0x54,
        Vk_u = 0x55,
        Vk_v = 0x56,
        Vk_w = 0x57,
        Vk_x = 0x58,
        Vk_y = 0x59,
        Vk_z = 0x5a,
        Vk_Enter = 0x0D,
        /// <summary>
        /// 0x5B is the left Windows key.
        /// </summary>
        Vk_Win = 0x5b,
        /// <summary>
        /// BackSpace
        /// </summary>
        Vk_Back = 0x08,
        /// <summary>
        /// Точка
        /// </summary>
        Vk_Point = 0xBE,
        /// <summary>
        /// левая + правая shift
        /// </summary>
        Vk_Shift = 0x10,
        /// <summary>
        /// левый + правый Ctrl
        /// </summary>
        Vk_Ctrl = 0x11,
        /// <summary>
        /// левый + правый Alt
        /// </summary>
        Vk_Alt = 0x12,
        Vk_CapsLock = 0x14
    }
}
