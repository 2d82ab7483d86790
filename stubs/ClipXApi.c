/* Stand-in for ClipXApi.dll: talks to the device (stubs/device.py) over TCP
   port 55000, one line per request. */
#include <arpa/inet.h>
#include <stdio.h>
#include <unistd.h>

int ClipX_Connect(const char *IP)
{
    struct sockaddr_in a = {.sin_family = AF_INET, .sin_port = htons(55000)};
    int s = socket(AF_INET, SOCK_STREAM, 0);
    inet_pton(AF_INET, IP, &a.sin_addr);
    if (connect(s, (struct sockaddr *)&a, sizeof a) < 0) {
        close(s);
        return -1;
    }
    return s;
}

int ClipX_Disconnect(int Handle)
{
    return close(Handle);
}

int ClipX_SDOWrite(int Handle, int idx, int subidx, const char *val)
{
    return dprintf(Handle, "%x %d %s\n", idx, subidx, val) < 0 ? -1 : 0;
}

int ClipX_SDORead(int Handle, int idx, int subidx, char *val, int size)
{
    int n = 0;
    dprintf(Handle, "%x %d\n", idx, subidx);
    while (n < size && read(Handle, val + n, 1) == 1)
        if (val[n++] == '\n') {
            val[n - 1] = '\0';
            return 0;
        }
    return -1;
}
