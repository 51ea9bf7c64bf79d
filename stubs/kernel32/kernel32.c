/* Stand-in for the kernel32.dll calls that the parts make, on Linux: named mutexes and events that the
 * processes of this machine share (CreateMutex, OpenMutex, ReleaseMutex, OpenEvent, PulseEvent,
 * CloseHandle) and free disk space (GetDiskFreeSpaceEx). BRINENOR.Common.Utility.dll.config maps
 * kernel32 to this library. A named object is a file in /tmp/kernel32-<uid>/; it exists while some
 * process holds a handle to it: each handle keeps the file open with a shared lock, and the kernel
 * drops the lock when the handle is closed or its process ends. Names are taken as given (the empty
 * name too); strings arrive as UTF-8, as Mono passes them. Nothing creates events yet, so OpenEvent
 * finds one only if another process made it, and no thread can wait on one here. */
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <unistd.h>

typedef struct {
	int fd;            /* the object's file, or -1 for an unnamed object */
	char kind;         /* 'M' mutex, 'E' event */
	int owned;         /* how often the owning thread holds the mutex */
	pthread_t owner;
} object_t;

/* The file of a named object; '/' and '%' in the name are escaped. */
static int object_path(char kind, const char *name, char *path, size_t size)
{
	size_t n = (size_t)snprintf(path, size, "/tmp/kernel32-%u", (unsigned)getuid());
	mkdir(path, 0700);
	n += (size_t)snprintf(path + n, size - n, "/%s-", kind == 'M' ? "mutex" : "event");
	for (; *name != '\0' && n + 4 < size; name++) {
		if (*name == '/' || *name == '%')
			n += (size_t)snprintf(path + n, size - n, "%%%02X", (unsigned char)*name);
		else
			path[n++] = *name;
	}
	path[n] = '\0';
	return *name == '\0';
}

static object_t *new_object(int fd, char kind)
{
	object_t *o = calloc(1, sizeof(object_t));
	o->fd = fd;
	o->kind = kind;
	return o;
}

/* Opens an existing named object: its file must be held by some other handle. */
static object_t *open_object(char kind, const char *name)
{
	char path[4096];
	int fd;

	if (name == NULL || !object_path(kind, name, path, sizeof(path)))
		return NULL;
	fd = open(path, O_RDWR | O_CLOEXEC);
	if (fd < 0)
		return NULL;
	if (flock(fd, LOCK_EX | LOCK_NB) == 0 || flock(fd, LOCK_SH) != 0) {
		close(fd);    /* a file left by handles that are all closed */
		return NULL;
	}
	return new_object(fd, kind);
}

void *CreateMutex(void *attributes, int initialOwner, const char *name)
{
	char path[4096];
	object_t *o;
	int fd = -1, created = 1;

	if (name != NULL) {
		if (!object_path('M', name, path, sizeof(path)))
			return NULL;
		fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0600);
		if (fd < 0)
			return NULL;
		created = flock(fd, LOCK_EX | LOCK_NB) == 0;
		if (flock(fd, LOCK_SH) != 0) {
			close(fd);
			return NULL;
		}
	}
	o = new_object(fd, 'M');
	if (created && initialOwner) {
		o->owned = 1;
		o->owner = pthread_self();
	}
	return o;
}

void *OpenMutex(uint32_t access, int inherit, const char *name)
{
	return open_object('M', name);
}

int ReleaseMutex(void *handle)
{
	object_t *o = handle;

	if (o == NULL || o->kind != 'M' || o->owned == 0 || !pthread_equal(o->owner, pthread_self()))
		return 0;
	o->owned--;
	return 1;
}

void *OpenEvent(uint32_t access, int inherit, const char *name)
{
	return open_object('E', name);
}

/* Sets the event and resets it at once: it releases the threads waiting on it, and none can wait here. */
intptr_t PulseEvent(void *handle)
{
	object_t *o = handle;

	return o != NULL && o->kind == 'E';
}

int CloseHandle(void *handle)
{
	object_t *o = handle;

	if (o == NULL)
		return 0;
	if (o->fd >= 0)
		close(o->fd);
	free(o);
	return 1;
}

/* Backslashes in the path are taken as separators; a null path means the current folder. */
int GetDiskFreeSpaceEx(const char *directory, uint64_t *freeToCaller, uint64_t *total, uint64_t *totalFree)
{
	char path[4096];
	struct statvfs s;
	size_t i;

	snprintf(path, sizeof(path), "%s", directory != NULL && *directory != '\0' ? directory : ".");
	for (i = 0; path[i] != '\0'; i++)
		if (path[i] == '\\')
			path[i] = '/';
	if (statvfs(path, &s) != 0)
		return 0;
	if (freeToCaller != NULL)
		*freeToCaller = (uint64_t)s.f_bavail * s.f_frsize;
	if (total != NULL)
		*total = (uint64_t)s.f_blocks * s.f_frsize;
	if (totalFree != NULL)
		*totalFree = (uint64_t)s.f_bfree * s.f_frsize;
	return 1;
}
