/* Stand-in for the Windows library wininet.dll, built into libwininet.so beside PingGu.exe so that
 * Mono finds it for [DllImport("wininet.dll")]. It holds the one call the program makes. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

/* Answers whether a network interface other than loopback is up, as the Windows call does. The
 * flags are written only when a place for them is given. */
int InternetGetConnectedState(unsigned int *flags, unsigned int reserved)
{
    struct ifaddrs *list, *item;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&list) != 0)
        return 0;
    for (item = list; item != NULL; item = item->ifa_next)
        if ((item->ifa_flags & IFF_UP) && !(item->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(list);
    if (flags != NULL)
        *flags = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
