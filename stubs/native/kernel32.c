/*
 * Stand-in for the Windows "kernel32.dll" under Mono on Linux (built as libkernel32.so),
 * for the receipt printer on a parallel port (LPTPOSPrinter).
 *
 * CreateFile("LPT1 ") opens, for appending (created if missing), the file "LPT1.prn" (the port
 * name without surrounding spaces, plus ".prn") in the folder named by the environment variable
 * FENNEVEX_LPT_DIR (the current directory when unset or empty) and returns its file descriptor
 * as the handle, or -1. WriteFile writes the raw ESC/POS bytes to it; CloseHandle closes it.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* int CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode, int lpSecurityAttributes,
 *                int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile) */
int CreateFile(const char *lpFileName, unsigned int dwDesiredAccess, int dwShareMode, int lpSecurityAttributes,
	       int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile)
{
	if (lpFileName == NULL)
		return -1;
	const char *start = lpFileName;
	const char *end = lpFileName + strlen(lpFileName);
	while (start < end && isspace((unsigned char)*start))
		start++;
	while (end > start && isspace((unsigned char)end[-1]))
		end--;

	const char *dir = getenv("FENNEVEX_LPT_DIR");
	if (dir == NULL || *dir == '\0')
		dir = ".";
	char path[4096];
	if (snprintf(path, sizeof path, "%s/%.*s.prn", dir, (int)(end - start), start) >= (int)sizeof path)
		return -1;
	return open(path, O_WRONLY | O_CREAT | O_APPEND | O_CLOEXEC, 0666);
}

/* bool WriteFile(int hFile, byte[] lpBuffer, int nNumberOfBytesToWrite, ref int lpNumberOfBytesWritten,
 *                ref OVERLAPPED lpOverlapped) */
int WriteFile(int hFile, const unsigned char *lpBuffer, int nNumberOfBytesToWrite, int *lpNumberOfBytesWritten,
	      void *lpOverlapped)
{
	int done = 0;
	while (done < nNumberOfBytesToWrite) {
		ssize_t n = write(hFile, lpBuffer + done, (size_t)(nNumberOfBytesToWrite - done));
		if (n < 0)
			break;
		done += (int)n;
	}
	if (lpNumberOfBytesWritten != NULL)
		*lpNumberOfBytesWritten = done;
	return done == nNumberOfBytesToWrite;
}

/* bool CloseHandle(int hObject) */
int CloseHandle(int hObject)
{
	return close(hObject) == 0;
}
