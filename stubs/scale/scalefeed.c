/* Frame writer of the scale stand-in (stubs/scale), standing in for a weighbridge indicator's continuous
 * output. Started by scale.sh as socat's EXEC child: its standard output goes through socat into the pty
 * linked at PORT, which the program opens as its serial port.
 *   scalefeed PORT WEIGHTFILE FORMAT
 * Every 100 ms it reads the weight (an integer, kg) from WEIGHTFILE, which may be rewritten at any time
 * (missing, empty or unreadable: the last weight stays), and writes one frame:
 *   XK3190  '=' and the weight as 6 digits, zero-padded:      =012340
 *   XK3106  STX, sign '+'/'-', 6 digits, ETX:                 02 '+' 012340 03
 * A real indicator's frames are lost while no one reads the line; a pty would keep them. So it holds the
 * pty's slave side open and drops what is unread once two frames are waiting: whoever opens the port reads
 * the current weight, never a backlog of old ones. */
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

static long read_weight(const char *path, long last)
{
    char buf[64], *end;
    long w;
    size_t n;
    FILE *f = fopen(path, "r");
    if (!f) return last;
    n = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    buf[n] = 0;
    w = strtol(buf, &end, 10);
    return end == buf ? last : w;
}

int main(int argc, char **argv)
{
    const struct timespec tick = { 0, 100 * 1000 * 1000 };
    char frame[32];
    long weight = 0;
    int slave = -1, len, pending;

    if (argc != 4 || (strcmp(argv[3], "XK3190") && strcmp(argv[3], "XK3106"))) {
        fprintf(stderr, "usage: scalefeed PORT WEIGHTFILE XK3190|XK3106\n");
        return 2;
    }
    for (;;) {
        weight = read_weight(argv[2], weight);
        if (strcmp(argv[3], "XK3190") == 0)
            len = snprintf(frame, sizeof frame, "=%06ld", weight);
        else
            len = snprintf(frame, sizeof frame, "\002%c%06ld\003", weight < 0 ? '-' : '+', labs(weight));
        if (slave < 0) slave = open(argv[1], O_RDWR | O_NOCTTY | O_NONBLOCK);   /* once socat has linked it */
        if (slave >= 0 && ioctl(slave, FIONREAD, &pending) == 0 && pending >= 2 * len)
            tcflush(slave, TCIFLUSH);
        if (write(1, frame, len) != len) return 1;   /* socat is gone */
        nanosleep(&tick, NULL);
    }
}
