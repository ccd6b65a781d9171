/*
 * Stand-in for the platform's native Wi-Fi Direct client library (libwifi-direct.so.1): there is
 * no Wi-Fi Direct daemon to register with, so initializing counts the clients of this process and
 * deinitializing releases one. The radio itself is the Tizen.Network.WiFiDirect stand-in.
 */

/* Result codes, the values of WiFiDirectError in the C# stand-in. */
enum
{
    WIFI_DIRECT_ERROR_NONE = 0,
    WIFI_DIRECT_ERROR_NOT_INITIALIZED = 1,
};

static int clients;

int wifi_direct_initialize(void)
{
    clients++;
    return WIFI_DIRECT_ERROR_NONE;
}

int wifi_direct_deinitialize(void)
{
    if (clients == 0)
    {
        return WIFI_DIRECT_ERROR_NOT_INITIALIZED;
    }
    clients--;
    return WIFI_DIRECT_ERROR_NONE;
}
