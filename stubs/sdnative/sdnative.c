/* Stand-in for the virus scanner of sdnative.dll on Linux (AVInitialize, AVCheckFile, AVUpdate and
 * AVRelease, which the engine calls). It is not that scanner: it looks for byte signatures in a
 * file's bytes, the EICAR test file's signature built in, more from an update package (a text file,
 * one signature a line: its name, a tab, its bytes in hex). Strings arrive as UTF-8, as Mono passes
 * them; the name of a virus found goes back in memory that the caller frees. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define CHUNK 65536
#define LONGEST 4096

typedef struct signature {
	char *name;
	unsigned char *bytes;
	size_t length;
	struct signature *next;
} signature_t;

static signature_t *signatures;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static void add(const char *name, const unsigned char *bytes, size_t length)
{
	signature_t *s;

	if (length == 0 || length > LONGEST)
		return;
	s = malloc(sizeof(signature_t));
	s->name = strdup(name);
	s->bytes = malloc(length);
	memcpy(s->bytes, bytes, length);
	s->length = length;
	pthread_mutex_lock(&lock);
	s->next = signatures;
	signatures = s;
	pthread_mutex_unlock(&lock);
}

int AVRelease(void)
{
	signature_t *s;

	pthread_mutex_lock(&lock);
	while ((s = signatures) != NULL) {
		signatures = s->next;
		free(s->name);
		free(s->bytes);
		free(s);
	}
	pthread_mutex_unlock(&lock);
	return 1;
}

/* Starts the scanner with the test signature; path names the scanner's folder (nothing is kept there). */
int AVInitialize(const char *path)
{
	/* Kept in two halves, so that this file is not taken for the test file itself. */
	static const char *halves[] = { "X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD", "-ANTIVIRUS-TEST-FILE!$H+H*" };
	char test[80];

	(void)path;
	AVRelease();
	snprintf(test, sizeof(test), "%s%s", halves[0], halves[1]);
	add("EICAR-Test-File", (const unsigned char *)test, strlen(test));
	return 1;
}

/* Adds the signatures of an update package; 0 when it cannot be read. */
int AVUpdate(const char *package)
{
	char line[2 * LONGEST + 256], *tab;
	unsigned char bytes[LONGEST];
	size_t n;
	unsigned int b;
	FILE *f = fopen(package, "r");

	if (f == NULL)
		return 0;
	while (fgets(line, sizeof(line), f) != NULL) {
		if ((tab = strchr(line, '\t')) == NULL)
			continue;
		*tab++ = '\0';
		for (n = 0; n < LONGEST && sscanf(tab + 2 * n, "%2x", &b) == 1; n++)
			bytes[n] = (unsigned char)b;
		add(line, bytes, n);
	}
	fclose(f);
	return 1;
}

/* The name of the signature found in the file (result 1), or NULL: clean (result 0) or not read (result 2). */
char *AVCheckFile(const char *file, int *result)
{
	static unsigned char buffer[LONGEST + CHUNK];
	size_t kept = 0, n;
	signature_t *s;
	char *found = NULL;
	FILE *f = fopen(file, "rb");

	if (f == NULL) {
		*result = 2;
		return NULL;
	}
	pthread_mutex_lock(&lock);
	while (found == NULL && (n = fread(buffer + kept, 1, CHUNK, f)) > 0) {
		n += kept;
		for (s = signatures; s != NULL && found == NULL; s = s->next)
			if (memmem(buffer, n, s->bytes, s->length) != NULL)
				found = strdup(s->name);
		/* The end of this run may hold the start of a signature. */
		kept = n < LONGEST - 1 ? n : LONGEST - 1;
		memmove(buffer, buffer + n - kept, kept);
	}
	pthread_mutex_unlock(&lock);
	fclose(f);
	*result = found != NULL ? 1 : 0;
	return found;
}
