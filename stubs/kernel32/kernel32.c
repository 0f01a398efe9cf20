/* Stand-in for the Windows kernel32 calls this code makes (INI files, volume info, file wiping), built as libkernel32.so for Mono. */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <mntent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <sys/sysmacros.h>
#include <unistd.h>

typedef uint16_t W; /* UTF-16LE code unit */
#define FD(h) ((int)(intptr_t)(h) - 1)

static size_t wlen(const W *s) { size_t n = 0; while (s[n]) n++; return n; }

/* UTF-16 -> malloc'd UTF-8; with path set, '\' becomes '/'. NULL in gives NULL (EINVAL). */
static char *u8(const W *s, int path, size_t *len)
{
    if (!s) { errno = EINVAL; return NULL; }
    size_t n = wlen(s);
    unsigned char *o = malloc(n * 3 + 1), *p = o;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (path && c == '\\') c = '/';
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 63); *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
    }
    *p = 0;
    if (len) *len = p - o;
    return (char *)o;
}

/* Copies n units (bytes of UTF-8 when utf8 is set) into d as UTF-16, at most size-1 units + NUL; returns units written. */
static uint32_t out(W *d, uint32_t size, const W *s, size_t n, int utf8)
{
    uint32_t o = 0;
    if (!d || !size) return 0;
    for (size_t i = 0; i < n;) {
        uint32_t c = s[i++];
        if (utf8 && c >= 0xC0) {
            int k = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : 1;
            uint32_t v = c & (0x3F >> k);
            size_t j = i;
            while (k-- && j < n && (s[j] & 0xC0) == 0x80) v = v << 6 | (s[j++] & 63);
            if (k < 0) { c = v; i = j; }
        }
        if (o + (c > 0xFFFF) + 1 > size - 1) break;
        if (c > 0xFFFF) { d[o++] = 0xD800 + ((c - 0x10000) >> 10); c = 0xDC00 + (c & 0x3FF); }
        d[o++] = c;
    }
    d[o] = 0;
    return o;
}

static uint32_t outs(W *d, uint32_t size, const char *s)
{
    size_t n = strlen(s);
    W *w = malloc((n + 1) * sizeof(W));
    for (size_t i = 0; i < n; i++) w[i] = (unsigned char)s[i];
    uint32_t r = out(d, size, w, n, 1);
    free(w);
    return r;
}

/* ---- INI files: held as units, UTF-16 when the file has a BOM, else one unit per byte (UTF-8) ---- */
typedef struct { W *t; size_t n; int wide; char *path; } Ini;

static int load(Ini *f, const W *file)
{
    struct stat st;
    unsigned char *b;
    size_t len = 0;
    ssize_t r = 1;
    int fd;
    f->t = NULL; f->n = 0; f->wide = 0;
    if (!(f->path = u8(file, 1, NULL)) || (fd = open(f->path, O_RDONLY)) < 0) return 0;
    if (fstat(fd, &st) || !S_ISREG(st.st_mode)) { close(fd); errno = EISDIR; return 0; }
    b = malloc(st.st_size + 1);
    while (len < (size_t)st.st_size && ((r = read(fd, b + len, st.st_size - len)) > 0 || (r < 0 && errno == EINTR)))
        if (r > 0) len += r;
    close(fd);
    f->wide = len >= 2 && b[0] == 0xFF && b[1] == 0xFE;
    f->n = f->wide ? (len - 2) / 2 : len;
    f->t = malloc((f->n + 1) * sizeof(W));
    for (size_t i = 0; i < f->n; i++) f->t[i] = f->wide ? b[2 + 2 * i] | b[3 + 2 * i] << 8 : b[i];
    free(b);
    return r >= 0;
}

/* Caller's string in the file's units. */
static W *units(const W *s, int wide, size_t *n)
{
    W *w;
    if (wide) { *n = wlen(s); w = malloc((*n + 1) * sizeof(W)); memcpy(w, s, (*n + 1) * sizeof(W)); return w; }
    char *c = u8(s, 0, n);
    w = malloc((*n + 1) * sizeof(W));
    for (size_t i = 0; i <= *n; i++) w[i] = (unsigned char)c[i];
    free(c);
    return w;
}

static int sp(W c) { return c == ' ' || c == '\t' || c == '\r'; }
static void trim(const W *t, size_t *a, size_t *b) { while (*a < *b && sp(t[*a])) ++*a; while (*b > *a && sp(t[*b - 1])) --*b; }
static W low(W c) { return c >= 'A' && c <= 'Z' ? c + 32 : c; }
static int eq(const W *a, size_t an, const W *b, size_t bn)
{
    if (an != bn) return 0;
    for (size_t i = 0; i < an; i++) if (low(a[i]) != low(b[i])) return 0;
    return 1;
}

/* Finds the key in the section: 1 with the value at [*vs,*ve). Else *ins is the point after the
   section's last non-blank line, or (size_t)-1 when there is no such section. */
static int find(const Ini *f, const W *s, size_t sl, const W *k, size_t kl, size_t *vs, size_t *ve, size_t *ins)
{
    const W *t = f->t;
    int in = 0;
    *ins = (size_t)-1;
    for (size_t i = 0, e; i < f->n; i = e) {
        size_t a = i, b, q;
        for (e = i; e < f->n && t[e] != '\n'; e++);
        b = e;
        if (e < f->n) e++;
        trim(t, &a, &b);
        if (a == b) continue;
        if (t[a] == '[') {
            size_t c = a + 1, d = c;
            while (d < b && t[d] != ']') d++;
            trim(t, &c, &d);
            if ((in = d < b && eq(t + c, d - c, s, sl))) *ins = e;
            continue;
        }
        if (!in) continue;
        *ins = e;
        if (t[a] == ';' || t[a] == '#') continue;
        for (q = a; q < b && t[q] != '='; q++);
        if (q == b) continue;
        size_t kb = q;
        trim(t, &a, &kb);
        if (eq(t + a, kb - a, k, kl)) { *vs = q + 1; *ve = b; trim(t, vs, ve); return 1; }
    }
    return 0;
}

uint32_t GetPrivateProfileStringW(const W *sec, const W *key, const W *def, W *ret, uint32_t size, const W *file)
{
    Ini f;
    size_t sl, kl, vs, ve, ins;
    uint32_t r = 0;
    int hit = 0;
    if (sec && key && load(&f, file)) {
        W *s = units(sec, f.wide, &sl), *k = units(key, f.wide, &kl);
        if ((hit = find(&f, s, sl, k, kl, &vs, &ve, &ins))) r = out(ret, size, f.t + vs, ve - vs, !f.wide);
        free(s); free(k);
    }
    if (!hit) r = out(ret, size, def, def ? wlen(def) : 0, 0);
    free(f.t); free(f.path);
    return r;
}

int WriteFile(void *h, const void *buf, uint32_t n, uint32_t *written, void *overlapped);

int64_t WritePrivateProfileStringW(const W *sec, const W *key, const W *val, const W *file)
{
    Ini f;
    size_t sl, kl, vl, vs, ve, ins, xl = 0, from, to;
    int ok = 0, fd;
    if (!sec || !key || !val) { errno = EINVAL; return 0; }
    if (!load(&f, file) && errno != ENOENT) { free(f.t); free(f.path); return 0; }
    W *s = units(sec, f.wide, &sl), *k = units(key, f.wide, &kl), *v = units(val, f.wide, &vl);
    W *x = malloc((sl + kl + vl + 10) * sizeof(W));
#define ADD(p, l) (memcpy(x + xl, p, (l) * sizeof(W)), xl += (l))
#define EOL() (x[xl++] = '\r', x[xl++] = '\n')
    if (find(&f, s, sl, k, kl, &vs, &ve, &ins)) { from = vs; to = ve; ADD(v, vl); }
    else {
        from = to = ins == (size_t)-1 ? f.n : ins;
        if (from == f.n && f.n && f.t[f.n - 1] != '\n') EOL();
        if (ins == (size_t)-1) { x[xl++] = '['; ADD(s, sl); x[xl++] = ']'; EOL(); }
        ADD(k, kl); x[xl++] = '='; ADD(v, vl); EOL();
    }
    size_t n = from + xl + f.n - to, j = 0;
    unsigned char *b = malloc(n * 2 + 2);
    if (f.wide) { b[j++] = 0xFF; b[j++] = 0xFE; }
    for (size_t i = 0; i < n; i++) {
        W c = i < from ? f.t[i] : i < from + xl ? x[i - from] : f.t[to + i - from - xl];
        b[j++] = c;
        if (f.wide) b[j++] = c >> 8;
    }
    if ((fd = open(f.path, O_WRONLY | O_CREAT | O_TRUNC | O_CLOEXEC, 0666)) >= 0) {
        ok = WriteFile((void *)(intptr_t)(fd + 1), b, j, NULL, NULL);
        if (close(fd)) ok = 0;
    }
    free(b); free(x); free(s); free(k); free(v); free(f.t); free(f.path);
    return ok;
}

/* ---- Volumes: the mount (longest mount point prefixing the real path) from /proc/mounts ---- */
typedef struct { char type[64]; int ro; struct stat st; struct statvfs vs; } Mnt;

static int mount_of(const W *root, Mnt *m)
{
    char *p = u8(root, 1, NULL), *r = realpath(p, NULL);
    size_t best = 0;
    int found = 0;
    FILE *f;
    struct mntent *e;
    free(p);
    if (!r || stat(r, &m->st) || statvfs(r, &m->vs) || !(f = setmntent("/proc/mounts", "r"))) { free(r); return 0; }
    while ((e = getmntent(f))) {
        size_t l = strlen(e->mnt_dir);
        if (strncmp(r, e->mnt_dir, l) || (l > 1 && r[l] && r[l] != '/') || l < best) continue;
        best = l; found = 1;
        snprintf(m->type, sizeof m->type, "%s", e->mnt_type);
        m->ro = hasmntopt(e, "ro") != NULL;
    }
    endmntent(f);
    free(r);
    if (!found) errno = ENOENT;
    return found;
}

int GetVolumeInformationW(const W *root, W *volName, uint32_t volNameSize, uint32_t *serial, uint32_t *maxComponentLen,
                          uint32_t *fsFlags, W *fsName, uint32_t fsNameSize)
{
    Mnt m;
    char label[256] = "", lp[512];
    DIR *d;
    struct dirent *e;
    struct stat ls;
    if (!mount_of(root, &m)) return 0;
    if ((d = opendir("/dev/disk/by-label"))) {
        while ((e = readdir(d))) {
            snprintf(lp, sizeof lp, "/dev/disk/by-label/%s", e->d_name);
            if (e->d_name[0] == '.' || stat(lp, &ls) || !S_ISBLK(ls.st_mode) || ls.st_rdev != m.st.st_dev) continue;
            unsigned v;
            char *o = label;
            for (const char *s = e->d_name; *s && o < label + sizeof label - 1;) /* udev escapes as \xNN */
                if (s[0] == '\\' && sscanf(s, "\\x%2x", &v) == 1) { *o++ = v; s += 4; } else *o++ = *s++;
            *o = 0;
            break;
        }
        closedir(d);
    }
    outs(volName, volNameSize, label);
    outs(fsName, fsNameSize, m.type);
    if (serial) *serial = (uint32_t)m.st.st_dev;
    if (maxComponentLen) *maxComponentLen = m.vs.f_namemax;
    if (fsFlags) *fsFlags = 1 | 2 | (m.ro ? 0x80000 : 0); /* case-sensitive, case-preserved, read-only volume */
    return 1;
}

static int any(const char *t, const char *list) { char b[72]; snprintf(b, sizeof b, " %s ", t); return strstr(list, b) != NULL; }

static int removable(dev_t d)
{
    char p[64];
    int r = 0;
    for (int i = 0; i < 2 && !r; i++) { /* a partition's flag is on its disk, one level up */
        snprintf(p, sizeof p, i ? "/sys/dev/block/%u:%u/../removable" : "/sys/dev/block/%u:%u/removable", major(d), minor(d));
        FILE *f = fopen(p, "r");
        if (f) { r = fgetc(f) == '1'; fclose(f); }
    }
    return r;
}

uint32_t GetDriveTypeW(const W *root)
{
    Mnt m;
    if (!mount_of(root, &m)) return 1;
    if (any(m.type, " nfs nfs4 cifs smb3 sshfs fuse.sshfs 9p ")) return 4;
    if (any(m.type, " iso9660 udf ")) return 5;
    if (removable(m.st.st_dev)) return 2;
    if (any(m.type, " tmpfs ramfs ")) return 6;
    return 3;
}

/* ---- Files: a HANDLE is fd + 1 ---- */
void *CreateFileW(const W *name, uint32_t access, uint32_t share, void *security, uint32_t disposition, uint32_t flags, void *tmpl)
{
    static const int disp[] = { O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
    int rw = access & 0x40000000 ? access & 0x80000000 ? O_RDWR : O_WRONLY : O_RDONLY, fd = -1;
    char *p = u8(name, 1, NULL);
    if (disposition < 1 || disposition > 5) errno = EINVAL;
    else if (p) fd = open(p, rw | disp[disposition - 1] | O_CLOEXEC | (flags & 0x80000000 ? O_DSYNC : 0), 0666);
    free(p);
    return fd < 0 ? (void *)(intptr_t)-1 : (void *)(intptr_t)(fd + 1);
}

int WriteFile(void *h, const void *buf, uint32_t n, uint32_t *written, void *overlapped)
{
    uint32_t done = 0;
    while (done < n) {
        ssize_t w = write(FD(h), (const char *)buf + done, n - done);
        if (w < 0 && errno != EINTR) break;
        if (w > 0) done += w;
    }
    if (written) *written = done;
    return done == n;
}

uint32_t SetFilePointer(void *h, int32_t dist, int32_t *distHigh, uint32_t method)
{
    off_t off = distHigh ? (off_t)((uint64_t)(uint32_t)*distHigh << 32 | (uint32_t)dist) : dist;
    off_t r = lseek(FD(h), off, (int)method); /* FILE_BEGIN/CURRENT/END = SEEK_SET/CUR/END */
    if (r < 0) return 0xFFFFFFFF;
    if (distHigh) *distHigh = (int32_t)(r >> 32);
    return (uint32_t)r;
}

int CloseHandle(void *h) { return close(FD(h)) == 0; }

static int path_op(const W *path, int (*op)(const char *))
{
    char *p = u8(path, 1, NULL);
    int r = p && !op(p);
    free(p);
    return r;
}

int DeleteFileW(const W *path) { return path_op(path, unlink); }
int RemoveDirectoryW(const W *path) { return path_op(path, rmdir); }

int MoveFileW(const W *existing, const W *newName)
{
    char *a = u8(existing, 1, NULL), *b = u8(newName, 1, NULL);
    struct stat st;
    int r = 0;
    if (a && b) {
        if (!lstat(b, &st)) errno = EEXIST;
        else r = !rename(a, b);
    }
    free(a); free(b);
    return r;
}
