/* Stand-in for Windows' userenv.dll on Linux (only GetProfilesDirectory, which CleanUp calls).
 * It answers the root folder that holds the users' profile folders: the environment variable
 * VELVADEX_PROFILES_DIR, else the parent folder of HOME. The buffer is UTF-16, as the caller's
 * CharSet.Unicode declaration passes it; sizes count characters with the terminating null. */
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

int GetProfilesDirectory(uint16_t *dir, int *size)
{
	char root[4096];
	const char *env = getenv("VELVADEX_PROFILES_DIR");
	size_t n, i;

	if (env != NULL && *env != '\0') {
		strncpy(root, env, sizeof(root) - 1);
		root[sizeof(root) - 1] = '\0';
	} else {
		const char *home = getenv("HOME");
		char *slash;
		strncpy(root, home != NULL ? home : "/", sizeof(root) - 1);
		root[sizeof(root) - 1] = '\0';
		n = strlen(root);
		while (n > 1 && root[n - 1] == '/')
			root[--n] = '\0';
		slash = strrchr(root, '/');
		if (slash == root)
			root[1] = '\0';
		else if (slash != NULL)
			*slash = '\0';
	}
	n = strlen(root);
	if (size == NULL || dir == NULL || (size_t)*size < n + 1) {
		if (size != NULL)
			*size = (int)n + 1;
		return 0;
	}
	for (i = 0; i < n; i++)
		dir[i] = (unsigned char)root[i];
	dir[n] = 0;
	*size = (int)n + 1;
	return 1;
}
