/*
 * Stand-in for a real serial line, loaded with LD_PRELOAD under Mono: socat's pseudo-terminal
 * /dev/ttyS250 stands in for the device, and a pseudo-terminal has no modem lines. Mono's
 * SerialPort.Open reads them (TIOCMGET) before it sets DTR and RTS, and the pseudo-terminal
 * answers ENOTTY. Each call goes to the real ioctl first; that one failure is answered here with
 * all lines off, as FormMain leaves DTR and RTS, so nothing more is set. A pseudo-terminal has no
 * parity either: it drops PARENB, and tcsetattr answers EINVAL once nothing else is left to change,
 * as when the port is opened again. That call is made again here without PARENB.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list args;
	va_start(args, request);
	void *arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = dlsym(RTLD_NEXT, "ioctl");
	int result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY && request == TIOCMGET)
	{
		*(int *)arg = 0;
		return 0;
	}
	return result;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
	static int (*real_tcsetattr)(int, int, const struct termios *);
	if (!real_tcsetattr)
		real_tcsetattr = dlsym(RTLD_NEXT, "tcsetattr");
	int result = real_tcsetattr(fd, optional_actions, termios_p);
	if (result == -1 && errno == EINVAL && (termios_p->c_cflag & PARENB))
	{
		struct termios line = *termios_p;
		line.c_cflag &= ~PARENB;
		return real_tcsetattr(fd, optional_actions, &line);
	}
	return result;
}
