/* Stand-in for coredll.dll, the Windows CE system library. Built as libcoredll.so beside the exe,
 * where Mono finds it for [DllImport("coredll.dll")]. There is no native window here, so GetCapture
 * and SendMessage give plain answers; GetDiskFreeSpaceEx tells the real free space of a folder. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/statvfs.h>

void *GetCapture(void)
{
	return 0;
}

int SendMessage(void *hWnd, unsigned int msg, int wParam, int lParam)
{
	return 0;
}

int GetDiskFreeSpaceEx(const char *directory, uint64_t *freeBytesAvailable, uint64_t *totalBytes, uint64_t *totalFreeBytes)
{
	struct statvfs info;
	char *path = strdup(directory && *directory ? directory : "/");
	int result;
	for (char *c = path; *c; c++)
		if (*c == '\\') *c = '/';
	result = statvfs(path, &info) == 0;
	free(path);
	if (!result) return 0;
	if (freeBytesAvailable) *freeBytesAvailable = (uint64_t)info.f_bavail * info.f_frsize;
	if (totalBytes) *totalBytes = (uint64_t)info.f_blocks * info.f_frsize;
	if (totalFreeBytes) *totalFreeBytes = (uint64_t)info.f_bfree * info.f_frsize;
	return 1;
}
