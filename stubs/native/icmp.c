/* Stand-in for the ICMP functions of iphlpapi.dll that CallaLio's IcmpPing imports. An echo to a
 * loopback address (127.x.x.x) is a real ICMP echo through this machine's own network stack; this
 * machine has no other network, so every other address times out as an unanswered echo does. */
#include <netinet/in.h>
#include <netinet/ip.h>
#include <netinet/ip_icmp.h>
#include <poll.h>
#include <stdint.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#define IP_SUCCESS 0
#define IP_REQ_TIMED_OUT 11010
#define IP_GENERAL_FAILURE 11050

/* the head of IcmpPing.ICMP_OPTIONS and ICMP_ECHO_REPLY as they are marshalled */
typedef struct { uint8_t Ttl, Tos, Flags, OptionsSize; void *OptionsData; } ICMP_OPTIONS;
typedef struct { int32_t Address, Status; uint32_t RoundTripTime; int16_t DataSize, Reserved; void *DataPtr; ICMP_OPTIONS Options; } ICMP_ECHO_REPLY;

void *IcmpCreateFile(void) { return (void *)1; }

int IcmpCloseHandle(void *handle) { (void)handle; return 1; }

static uint16_t checksum(const uint8_t *p, int n)
{
    uint32_t sum = 0;
    for (; n > 1; p += 2, n -= 2)
        sum += (uint32_t)(p[0] | p[1] << 8);
    if (n)
        sum += p[0];
    while (sum >> 16)
        sum = (sum & 0xFFFF) + (sum >> 16);
    return (uint16_t)~sum;
}

static long now_ms(void)
{
    struct timeval tv;
    gettimeofday(&tv, 0);
    return tv.tv_sec * 1000L + tv.tv_usec / 1000;
}

/* Sends one echo; returns the number of replies (1 or 0) and fills the reply. The destination is
 * the address in network byte order, as IcmpPing passes it. */
int IcmpSendEcho(void *handle, uint32_t destination, const char *data, int16_t size,
                 ICMP_OPTIONS *options, ICMP_ECHO_REPLY *reply, int32_t replySize, int32_t timeout)
{
    (void)handle; (void)replySize;
    reply->Address = (int32_t)destination;
    reply->RoundTripTime = 0;
    reply->DataSize = 0;
    if ((destination & 0xFF) != 127) {
        usleep(timeout * 1000);
        reply->Status = IP_REQ_TIMED_OUT;
        return 0;
    }
    int raw = 0, s = socket(AF_INET, SOCK_DGRAM, IPPROTO_ICMP);
    if (s < 0) {
        s = socket(AF_INET, SOCK_RAW, IPPROTO_ICMP);
        raw = 1;
    }
    if (s < 0) {
        reply->Status = IP_GENERAL_FAILURE;
        return 0;
    }
    int ttl = options && options->Ttl ? options->Ttl : 64;
    setsockopt(s, IPPROTO_IP, IP_TTL, &ttl, sizeof ttl);
    uint8_t packet[576];
    if (size < 0 || size > (int)sizeof packet - 8)
        size = 0;
    struct icmphdr *h = (struct icmphdr *)packet;
    memset(packet, 0, 8);
    h->type = ICMP_ECHO;
    h->un.echo.id = (uint16_t)getpid();
    h->un.echo.sequence = 1;
    memcpy(packet + 8, data ? data : "", size);
    h->checksum = checksum(packet, 8 + size);
    struct sockaddr_in to = { 0 };
    to.sin_family = AF_INET;
    to.sin_addr.s_addr = destination;
    long start = now_ms();
    int replies = 0;
    reply->Status = IP_REQ_TIMED_OUT;
    if (sendto(s, packet, 8 + size, 0, (struct sockaddr *)&to, sizeof to) >= 0) {
        long left;
        while (!replies && (left = timeout - (now_ms() - start)) > 0) {
            struct pollfd p = { s, POLLIN, 0 };
            uint8_t in[1024];
            if (poll(&p, 1, (int)left) <= 0)
                break;
            int n = (int)recv(s, in, sizeof in, 0), at = raw ? (in[0] & 0x0F) * 4 : 0;
            struct icmphdr *r = (struct icmphdr *)(in + at);
            if (n >= at + 8 && r->type == ICMP_ECHOREPLY) {
                reply->Status = IP_SUCCESS;
                reply->RoundTripTime = (uint32_t)(now_ms() - start);
                reply->DataSize = (int16_t)(n - at - 8);
                replies = 1;
            }
        }
    }
    close(s);
    return replies;
}
