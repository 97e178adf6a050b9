/* Stand-in for the Windows shell32, user32 and kernel32 functions the client calls through DllImport
 * (GetDriveType, SHGetFileInfo, ExtractIconEx, DestroyIcon, GetCursorPos), for Mono on Linux: the
 * exe's config maps those DLL names here. Drive types and file type names come from the file system;
 * there are no shell icons (null handles, no icons to extract). */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

enum { DRIVE_UNKNOWN, DRIVE_NO_ROOT_DIR, DRIVE_REMOVABLE, DRIVE_FIXED, DRIVE_REMOTE, DRIVE_CDROM, DRIVE_RAMDISK };
#define SHGFI_ICON 0x100
#define SHGFI_DISPLAYNAME 0x200
#define SHGFI_TYPENAME 0x400
#define SHGFI_USEFILEATTRIBUTES 0x10

static int in(const char *s, const char *const *list)
{
	for (; *list; list++)
		if (!strcmp(s, *list)) return 1;
	return 0;
}

/* Backslashes become slashes; the rest is the path as given. */
static void unix_path(const char *p, char *out, size_t n)
{
	size_t i;
	for (i = 0; p[i] && i + 1 < n; i++) out[i] = p[i] == '\\' ? '/' : p[i];
	out[i] = 0;
}

static int removable(const char *dev)
{
	char name[64], path[128];
	const char *b = strrchr(dev, '/');
	int r = 0;
	FILE *f;
	if (!b || strncmp(dev, "/dev/", 5)) return 0;
	snprintf(name, sizeof name, "%s", b + 1);
	/* sdb1 -> sdb, mmcblk0p1 -> mmcblk0 */
	for (size_t l = strlen(name); l > 0 && isdigit((unsigned char)name[l - 1]); l--) name[l - 1] = 0;
	if (!strncmp(name, "mmcblk", 6) || !strncmp(name, "nvme", 4)) { char *q = strrchr(name, 'p'); if (q && q > name + 3) *q = 0; }
	snprintf(path, sizeof path, "/sys/block/%s/removable", name);
	if ((f = fopen(path, "r"))) { r = fgetc(f) == '1'; fclose(f); }
	return r;
}

/* The type of the file system holding the path: the mount with the longest matching mount point. */
int GetDriveType(const char *path)
{
	static const char *const cd[] = { "iso9660", "udf", 0 };
	static const char *const net[] = { "nfs", "nfs4", "cifs", "smb3", "smbfs", "ncpfs", "9p", "afs", "fuse.sshfs", "sshfs", "davfs", "fuse.rclone", 0 };
	static const char *const ram[] = { "tmpfs", "ramfs", 0 };
	static const char *const none[] = { "proc", "sysfs", "devtmpfs", "devpts", "cgroup", "cgroup2", "securityfs", "pstore", "bpf", "debugfs",
		"tracefs", "mqueue", "hugetlbfs", "configfs", "fusectl", "autofs", "binfmt_misc", "nsfs", "efivarfs", "rpc_pipefs", 0 };
	char p[PATH_MAX], real[PATH_MAX], dev[256], mnt[PATH_MAX], type[64], best_dev[256] = "", best_type[64] = "";
	size_t best = 0;
	FILE *f;
	if (!path) return DRIVE_NO_ROOT_DIR;
	unix_path(path, p, sizeof p);
	if (!realpath(p, real)) return DRIVE_NO_ROOT_DIR;
	if (!(f = fopen("/proc/self/mounts", "r"))) return DRIVE_FIXED;
	while (fscanf(f, "%255s %4095s %63s %*[^\n]", dev, mnt, type) == 3)
	{
		size_t l = strlen(mnt);
		int match = !strcmp(mnt, "/") || (!strncmp(real, mnt, l) && (real[l] == '/' || real[l] == 0));
		if (match && l >= best) { best = l; strcpy(best_dev, dev); strcpy(best_type, type); }
	}
	fclose(f);
	if (in(best_type, cd)) return DRIVE_CDROM;
	if (in(best_type, net) || !strncmp(best_type, "nfs", 3)) return DRIVE_REMOTE;
	if (in(best_type, ram)) return DRIVE_RAMDISK;
	if (in(best_type, none)) return DRIVE_UNKNOWN;
	return removable(best_dev) ? DRIVE_REMOVABLE : DRIVE_FIXED;
}
int GetDriveTypeA(const char *path) { return GetDriveType(path); }

/* Writes s into a fixed field of n characters, as bytes or as UTF-16 units. */
static void put(unsigned char *field, int wide, size_t n, const char *s)
{
	size_t o = 0;
	const unsigned char *u = (const unsigned char *)s;
	if (!wide) { snprintf((char *)field, n, "%s", s); return; }
	while (*u && o + 1 < n)
	{
		uint32_t c = *u++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (more) c &= 0x3F >> more;
		while (more-- && (*u & 0xC0) == 0x80) c = (c << 6) | (*u++ & 0x3F);
		if (c >= 0x10000 && o + 2 < n)
		{
			c -= 0x10000;
			uint16_t hi = 0xD800 | (c >> 10), lo = 0xDC00 | (c & 0x3FF);
			memcpy(field + 2 * o++, &hi, 2);
			memcpy(field + 2 * o++, &lo, 2);
		}
		else if (c < 0x10000) { uint16_t w = c; memcpy(field + 2 * o++, &w, 2); }
	}
	memset(field + 2 * o, 0, 2);
}

/* SHFILEINFO: hIcon, iIcon, dwAttributes, szDisplayName[260], szTypeName[80]; its size tells whether
 * the caller declared it with one-byte or two-byte characters. */
void *SHGetFileInfo(const char *pszPath, uint32_t attrs, unsigned char *psfi, uint32_t cb, uint32_t flags)
{
	const size_t head = sizeof(void *) + 8;
	int wide = cb >= head + 2 * 340;
	unsigned char *display = psfi + head, *typename_ = display + 260 * (wide ? 2 : 1);
	char p[PATH_MAX], name[96];
	const char *base, *dot;
	struct stat st;
	int dir = 0;
	(void)attrs;
	if (!pszPath || !psfi || cb < head + 340) return 0;
	unix_path(pszPath, p, sizeof p);
	if (!(flags & SHGFI_USEFILEATTRIBUTES))
	{
		if (stat(p, &st)) return 0;
		dir = S_ISDIR(st.st_mode);
	}
	memset(psfi, 0, head); /* no icon: hIcon null, iIcon 0 */
	base = strrchr(p, '/');
	base = base && base[1] ? base + 1 : p;
	if (flags & SHGFI_DISPLAYNAME) put(display, wide, 260, base);
	if (flags & SHGFI_TYPENAME)
	{
		dot = strrchr(base, '.');
		if (dir) snprintf(name, sizeof name, "File Folder");
		else if (!dot || !dot[1]) snprintf(name, sizeof name, "File");
		else
		{
			size_t i;
			for (i = 0; dot[i + 1] && i < 70; i++) name[i] = toupper((unsigned char)dot[i + 1]);
			snprintf(name + i, sizeof name - i, " File");
		}
		put(typename_, wide, 80, name);
	}
	return (void *)1;
}
void *SHGetFileInfoA(const char *p, uint32_t a, unsigned char *s, uint32_t cb, uint32_t f) { return SHGetFileInfo(p, a, s, cb, f); }

/* No icons: the count asked for with index -1 is 0, and nothing is extracted. */
int ExtractIconEx(const void *file, int index, void **large, void **small, int n)
{
	(void)file; (void)index; (void)large; (void)small; (void)n;
	return 0;
}
int ExtractIconExA(const void *f, int i, void **l, void **s, int n) { return ExtractIconEx(f, i, l, s, n); }
int ExtractIconExW(const void *f, int i, void **l, void **s, int n) { return ExtractIconEx(f, i, l, s, n); }

int DestroyIcon(void *icon)
{
	(void)icon;
	return 1;
}

/* The pointer's screen position from the X server (libX11 loaded on first use); 0,0 without one. */
typedef void *(*open_fn)(const char *);
typedef unsigned long (*root_fn)(void *);
typedef int (*query_fn)(void *, unsigned long, unsigned long *, unsigned long *, int *, int *, int *, int *, unsigned int *);

int GetCursorPos(int *point)
{
	static void *dpy;
	static query_fn query;
	static root_fn root;
	unsigned long r, c;
	int x = 0, y = 0, wx, wy;
	unsigned int mask;
	if (!point) return 0;
	if (!dpy)
	{
		void *lib = dlopen("libX11.so.6", RTLD_LAZY);
		open_fn op = lib ? (open_fn)dlsym(lib, "XOpenDisplay") : 0;
		query = lib ? (query_fn)dlsym(lib, "XQueryPointer") : 0;
		root = lib ? (root_fn)dlsym(lib, "XDefaultRootWindow") : 0;
		dpy = op && query && root ? op(0) : 0;
	}
	if (dpy) query(dpy, root(dpy), &r, &c, &x, &y, &wx, &wy, &mask);
	point[0] = x;
	point[1] = y;
	return 1;
}
