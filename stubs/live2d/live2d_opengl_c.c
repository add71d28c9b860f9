/*
 * Stand-in for the native Live2D renderer (live2d_opengl_c.dll, built here as liblive2d_opengl_c.so)
 * that CyvaLor wraps. It has only the exports the show-a-model path calls. It reads the model file
 * it is given (text lines "canvas <w> <h>" and "param <id> <min> <max> <default>"; other lines are
 * ignored), keeps parameter values, plays motion files ("$fps=<n>", "<id>=<v>,<v>,..."), eye blink,
 * physics and expressions into those values, and draws nothing. Every object is reference counted:
 * a pointer handed to managed code holds one reference, which CLDObject_delete drops.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/time.h>

typedef struct Obj { int refs; void (*dtor)(struct Obj *); } Obj;
static void *obj_new(size_t size, void (*dtor)(Obj *)) { Obj *o = calloc(1, size); o->refs = 1; o->dtor = dtor; return o; }
static void *ref(void *p) { if (p) ((Obj *)p)->refs++; return p; }
void CLDObject_delete(void *p) { Obj *o = p; if (o && --o->refs == 0) { if (o->dtor) o->dtor(o); free(o); } }

/* runtime, version, errors, time */
enum { NO_ERROR = 0, INIT_FAILED = 1000, FILE_LOAD_FAILED = 1001 };
static int initialized; static unsigned error; static long long user_time;
void CLive2D_init(void *allocator) { initialized = 1; error = NO_ERROR; }
void CLive2D_dispose(void) { initialized = 0; }
const char *CLive2D_getVersionStr(void) { return "2.0.0 stand-in"; }
unsigned CLive2D_getVersionNo(void) { return 0x02000000; }
unsigned CLive2D_getError(void) { return error; }
void CLive2D_setError(unsigned e) { error = e; }
int CLive2D__getL2D_NO_ERROR(void) { return NO_ERROR; }
int CLive2D__getL2D_ERROR_LIVE2D_INIT_FAILED(void) { return INIT_FAILED; }
int CLive2D__getL2D_ERROR_FILE_LOAD_FAILED(void) { return FILE_LOAD_FAILED; }
long long CUtSystem_getTimeMSec(void) { struct timeval tv; gettimeofday(&tv, NULL); return tv.tv_sec * 1000LL + tv.tv_usec / 1000; }
long long CUtSystem_getUserTimeMSec(void) { return user_time; }
void CUtSystem_setUserTimeMSec(long long t) { user_time = t; }
long long CUtSystem_updateUserTimeMSec(void) { return user_time = CUtSystem_getTimeMSec(); }
void CUtSystem_resetUserTimeMSec(void) { user_time = 0; }

/* strings and IDs (string results point into strings the stand-in owns: callers copy them) */
typedef struct { Obj h; char *s; } Str;
static void str_dtor(Obj *o) { free(((Str *)o)->s); }
static Str *str_new(const char *s) { Str *r = obj_new(sizeof(Str), str_dtor); r->s = strdup(s ? s : ""); return r; }
void *CLDString_new0(void) { return str_new(""); }
void *CLDString_new1(const char *s, void *mem) { return str_new(s); }
const char *CLDString_c_str(Str *s) { return s->s; }
unsigned CLDString_length(Str *s) { return strlen(s->s); }
int CLDString_size(Str *s) { return strlen(s->s); }
static Str **ids; static int nids;
void *CParamID_getID1(const char *s)
{
    for (int i = 0; i < nids; i++) if (!strcmp(ids[i]->s, s)) return ref(ids[i]);
    ids = realloc(ids, ++nids * sizeof *ids);
    return ref(ids[nids - 1] = str_new(s));
}
void *CParamID_getID0(Str *s) { return CParamID_getID1(s ? s->s : ""); }
const char *CParamID_toChar(Str *id) { return id->s; }

/* model: named float parameters with range and saved copy */
typedef struct { char *id; float min, max, def, val, saved; } Param;
typedef struct { Obj h; Param *p; int n; float w, hgt, matrix[16]; unsigned tex[32]; int ntex; long updates, draws; } Model;
static void model_dtor(Obj *o) { Model *m = (Model *)o; for (int i = 0; i < m->n; i++) free(m->p[i].id); free(m->p); }
static int param_add(Model *m, const char *id, float min, float max, float def)
{
    m->p = realloc(m->p, (m->n + 1) * sizeof(Param));
    m->p[m->n] = (Param){ strdup(id), min, max, def, def, def };
    return m->n++;
}
static int param_find(Model *m, const char *id) { for (int i = 0; i < m->n; i++) if (!strcmp(m->p[i].id, id)) return i; return -1; }
int CALive2DModel_getParamIndex0(Model *m, const char *id) { int i = param_find(m, id); return i >= 0 ? i : param_add(m, id, -1e30f, 1e30f, 0); }
int CALive2DModel_getParamIndex1(Model *m, Str *id) { return CALive2DModel_getParamIndex0(m, id ? id->s : ""); }
float CALive2DModel_getParamFloat1(Model *m, int i) { return i >= 0 && i < m->n ? m->p[i].val : 0; }
void CALive2DModel_setParamFloat1(Model *m, int i, float v, float w) { if (i >= 0 && i < m->n) m->p[i].val = m->p[i].val * (1 - w) + v * w; }
void CALive2DModel_addToParamFloat1(Model *m, int i, float v, float w) { if (i >= 0 && i < m->n) m->p[i].val += v * w; }
void CALive2DModel_multParamFloat1(Model *m, int i, float v, float w) { if (i >= 0 && i < m->n) m->p[i].val *= 1 + (v - 1) * w; }
float CALive2DModel_getParamFloat0(Model *m, const char *id) { return CALive2DModel_getParamFloat1(m, param_find(m, id)); }
void CALive2DModel_setParamFloat0(Model *m, const char *id, float v, float w) { CALive2DModel_setParamFloat1(m, CALive2DModel_getParamIndex0(m, id), v, w); }
void CALive2DModel_addToParamFloat0(Model *m, const char *id, float v, float w) { CALive2DModel_addToParamFloat1(m, CALive2DModel_getParamIndex0(m, id), v, w); }
void CALive2DModel_multParamFloat0(Model *m, const char *id, float v, float w) { CALive2DModel_multParamFloat1(m, CALive2DModel_getParamIndex0(m, id), v, w); }
void CALive2DModel_loadParam(Model *m) { for (int i = 0; i < m->n; i++) m->p[i].val = m->p[i].saved; }
void CALive2DModel_saveParam(Model *m) { for (int i = 0; i < m->n; i++) m->p[i].saved = m->p[i].val; }
float CALive2DModel_getCanvasWidth(Model *m) { return m->w; }
float CALive2DModel_getCanvasHeight(Model *m) { return m->hgt; }

static char *read_file(const char *path, long *len)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); *len = ftell(f); rewind(f);
    char *b = malloc(*len + 1);
    *len = fread(b, 1, *len, f); b[*len] = 0; fclose(f);
    return b;
}
static Model *model_parse(const char *buf, long len)
{
    if (!initialized) { error = INIT_FAILED; return NULL; }
    if (!buf) { error = FILE_LOAD_FAILED; return NULL; }
    Model *m = obj_new(sizeof(Model), model_dtor);
    char *text = strndup(buf, len), *save, id[256];
    float a, b, c;
    for (char *l = strtok_r(text, "\r\n", &save); l; l = strtok_r(NULL, "\r\n", &save)) {
        if (sscanf(l, "canvas %f %f", &a, &b) == 2) { m->w = a; m->hgt = b; }
        else if (sscanf(l, "param %255s %f %f %f", id, &a, &b, &c) == 4) param_add(m, id, a, b, c);
    }
    free(text);
    for (int i = 0; i < 16; i++) m->matrix[i] = i % 5 == 0;
    error = NO_ERROR;
    return m;
}
void *CLive2DModelWinGL_loadModel0(Str *path)
{
    long len = 0; char *b = read_file(path ? path->s : NULL, &len);
    Model *m = model_parse(b, len);
    free(b);
    return m;
}
void *CLive2DModelWinGL_loadModel1(const char *buf, int size) { return model_parse(buf, size); }
void CLive2DModelWinGL_setTexture(Model *m, int no, unsigned glNo) { if (no >= 0 && no < 32) { m->tex[no] = glNo; if (no >= m->ntex) m->ntex = no + 1; } }
int CLive2DModelWinGL_generateModelTextureNo(Model *m) { return m->ntex < 32 ? m->ntex++ : -1; }
void CLive2DModelWinGL_releaseModelTextureNo(Model *m, int no) { if (no >= 0 && no < 32) m->tex[no] = 0; }
void CLive2DModelWinGL_setMatrix(Model *m, const float *v) { if (v) memcpy(m->matrix, v, sizeof m->matrix); }
void CLive2DModelWinGL_update(Model *m)
{
    for (int i = 0; i < m->n; i++) { Param *p = &m->p[i]; p->val = p->val < p->min ? p->min : p->val > p->max ? p->max : p->val; }
    m->updates++;
}
void CLive2DModelWinGL_draw(Model *m) { m->draws++; }

/* motions: a common head so that the queue can play any kind */
typedef struct Mot { Obj h; void (*apply)(struct Mot *, Model *, long long t, float w); int (*duration)(struct Mot *); int fadein, fadeout; float weight; } Mot;
static void *mot_new(size_t size, void (*dtor)(Obj *), void (*apply)(Mot *, Model *, long long, float), int (*dur)(Mot *))
{
    Mot *m = obj_new(size, dtor); m->apply = apply; m->duration = dur; m->weight = 1; return m;
}
int CAMotion_getFadeIn(Mot *m) { return m->fadein; }
void CAMotion_setFadeIn(Mot *m, int v) { m->fadein = v; }
int CAMotion_getFadeOut(Mot *m) { return m->fadeout; }
void CAMotion_setFadeOut(Mot *m, int v) { m->fadeout = v; }
float CAMotion_getWeight(Mot *m) { return m->weight; }
void CAMotion_setWeight(Mot *m, float v) { m->weight = v; }

typedef struct { char *id; float *v; int n; } Track;
typedef struct { Mot m; int fps, loop, frames, n; Track *t; } KeyMotion;
static void key_dtor(Obj *o) { KeyMotion *k = (KeyMotion *)o; for (int i = 0; i < k->n; i++) { free(k->t[i].id); free(k->t[i].v); } free(k->t); }
static int key_duration(Mot *m) { KeyMotion *k = (KeyMotion *)m; return k->loop ? -1 : k->frames * 1000 / k->fps; }
static void key_apply(Mot *m, Model *model, long long t, float w)
{
    KeyMotion *k = (KeyMotion *)m;
    float f = t * k->fps / 1000.0f;
    if (k->loop && k->frames > 0) f -= (int)(f / k->frames) * k->frames;
    for (int i = 0; i < k->n; i++) {
        Track *tr = &k->t[i];
        int a = (int)f < tr->n - 1 ? (int)f : tr->n - 1, b = a + 1 < tr->n ? a + 1 : a;
        float v = tr->v[a] + (tr->v[b] - tr->v[a]) * (a == b ? 0 : f - (int)f);
        CALive2DModel_setParamFloat0(model, tr->id, v, w);
    }
}
static KeyMotion *motion_parse(const char *buf, long len)
{
    if (!buf) { error = FILE_LOAD_FAILED; return NULL; }
    KeyMotion *k = mot_new(sizeof(KeyMotion), key_dtor, key_apply, key_duration);
    k->fps = 30;
    char *text = strndup(buf, len), *save;
    for (char *l = strtok_r(text, "\r\n", &save); l; l = strtok_r(NULL, "\r\n", &save)) {
        char *eq = strchr(l, '=');
        if (!eq || *l == '#') continue;
        *eq++ = 0;
        if (!strcmp(l, "$fps")) { k->fps = atoi(eq) > 0 ? atoi(eq) : 30; continue; }
        if (!strcmp(l, "$fadein")) { k->m.fadein = atoi(eq); continue; }
        if (!strcmp(l, "$fadeout")) { k->m.fadeout = atoi(eq); continue; }
        if (*l == '$') continue;
        k->t = realloc(k->t, (k->n + 1) * sizeof(Track));
        Track *tr = &k->t[k->n++];
        *tr = (Track){ strdup(l), NULL, 0 };
        for (char *s = eq, *e; *s; s = *e ? e + 1 : e) {
            float v = strtof(s, &e);
            if (e == s) break;
            tr->v = realloc(tr->v, (tr->n + 1) * sizeof(float)); tr->v[tr->n++] = v;
        }
        if (!tr->n) { tr->v = calloc(1, sizeof(float)); tr->n = 1; }
        if (tr->n > k->frames) k->frames = tr->n;
    }
    free(text);
    return k;
}
void *CLive2DMotion_loadMotion0(Str *path)
{
    long len = 0; char *b = read_file(path ? path->s : NULL, &len);
    KeyMotion *k = motion_parse(b, len);
    free(b);
    return k;
}
void *CLive2DMotion_loadMotion1(const char *buf, int size) { return motion_parse(buf, size); }
int CLive2DMotion_isLoop(KeyMotion *k) { return k->loop; }
void CLive2DMotion_setLoop(KeyMotion *k, int v) { k->loop = v; }
int CLive2DMotion_getDurationMSec(KeyMotion *k) { return key_duration(&k->m); }
int CLive2DMotion_getLoopDurationMSec(KeyMotion *k) { return k->frames * 1000 / k->fps; }

/* expressions */
typedef struct { Obj h; Str *pid; int type; float value; } ExprParam;
static void ep_dtor(Obj *o) { CLDObject_delete(((ExprParam *)o)->pid); }
void *CExpressionParam_new0(void) { return obj_new(sizeof(ExprParam), ep_dtor); }
void CExpressionParam_delete(void *p) { CLDObject_delete(p); }
void *CExpressionParam__getPid(ExprParam *p) { return ref(p->pid); }
void CExpressionParam__setPid(ExprParam *p, Str *s) { ref(s); CLDObject_delete(p->pid); p->pid = s; }
int CExpressionParam__getType(ExprParam *p) { return p->type; }
void CExpressionParam__setType(ExprParam *p, int t) { p->type = t; }
float CExpressionParam__getValue(ExprParam *p) { return p->value; }
void CExpressionParam__setValue(ExprParam *p, float v) { p->value = v; }
typedef struct { Mot m; ExprParam **p; int n; } ExprMotion;
static void em_clear(ExprMotion *e) { for (int i = 0; i < e->n; i++) CLDObject_delete(e->p[i]); e->n = 0; }
static void em_dtor(Obj *o) { em_clear((ExprMotion *)o); free(((ExprMotion *)o)->p); }
static int em_duration(Mot *m) { return -1; }
static void em_apply(Mot *m, Model *model, long long t, float w)
{
    ExprMotion *e = (ExprMotion *)m;
    for (int i = 0; i < e->n; i++) {
        ExprParam *p = e->p[i];
        if (!p->pid) continue;
        if (p->type == 1) CALive2DModel_addToParamFloat0(model, p->pid->s, p->value, w);
        else if (p->type == 2) CALive2DModel_multParamFloat0(model, p->pid->s, p->value, w);
        else CALive2DModel_setParamFloat0(model, p->pid->s, p->value, w);
    }
}
void *CExpressionMotion_new(void) { return mot_new(sizeof(ExprMotion), em_dtor, em_apply, em_duration); }
void CExpressionMotion_addParam(ExprMotion *e, ExprParam *p)
{
    if (!p) return;
    e->p = realloc(e->p, (e->n + 1) * sizeof *e->p); e->p[e->n++] = ref(p);
}
void CExpressionMotion_clearParamList(ExprMotion *e) { em_clear(e); }

/* motion queue: plays started motions against user time, fading in */
typedef struct { Mot *m; long long start; } Ent;
typedef struct { Obj h; Ent e[16]; int n, next; } Queue;
static void queue_drop(Queue *q, int i) { CLDObject_delete(q->e[i].m); q->e[i] = q->e[--q->n]; }
static void queue_dtor(Obj *o) { Queue *q = (Queue *)o; while (q->n) queue_drop(q, 0); }
void *CMotionQueueManager_new0(void) { return obj_new(sizeof(Queue), queue_dtor); }
int CMotionQueueManager_startMotion(Queue *q, Mot *m, int autoDelete)
{
    if (!m) return -1;
    while (q->n) queue_drop(q, 0);
    q->e[q->n++] = (Ent){ ref(m), user_time };
    return q->next++;
}
int CMotionQueueManager_updateParam(Queue *q, Model *model)
{
    int updated = 0;
    for (int i = 0; i < q->n; i++) {
        Mot *m = q->e[i].m;
        long long t = user_time - q->e[i].start;
        int d = m->duration(m);
        if (d >= 0 && t > d) { queue_drop(q, i--); continue; }
        float fade = m->fadein > 0 && t < m->fadein ? (float)t / m->fadein : 1;
        m->apply(m, model, t, m->weight * fade);
        updated = 1;
    }
    return updated;
}
int CMotionQueueManager_isFinished0(Queue *q)
{
    for (int i = 0; i < q->n; i++) { int d = q->e[i].m->duration(q->e[i].m); if (d < 0 || user_time - q->e[i].start <= d) return 0; }
    return 1;
}
void CMotionQueueManager_stopAllMotions(Queue *q) { while (q->n) queue_drop(q, 0); }

/* eye blink: open, closing, closed, opening, by user time */
typedef struct { Obj h; int interval, closing, closed, opening, state; long long next, since; } Blink;
void *CEyeBlinkMotion_new0(void) { Blink *b = obj_new(sizeof(Blink), NULL); b->interval = 4000; b->closing = 100; b->closed = 50; b->opening = 150; return b; }
void CEyeBlinkMotion_setInterval(Blink *b, int v) { b->interval = v; }
void CEyeBlinkMotion_setEyeMotion(Blink *b, int c, int d, int o) { b->closing = c; b->closed = d; b->opening = o; }
long long CEyeBlinkMotion_calcNextBlink(Blink *b) { return user_time + (long long)(rand() / (double)RAND_MAX * (2 * b->interval - 1)); }
void CEyeBlinkMotion_setParam(Blink *b, Model *m)
{
    long long t = user_time;
    float open = 1;
    if (b->state == 0) { b->state = 1; b->next = CEyeBlinkMotion_calcNextBlink(b); }
    if (b->state == 1 && t >= b->next) { b->state = 2; b->since = t; }
    if (b->state == 2) { if (t - b->since >= b->closing) { b->state = 3; b->since = t; } else open = 1 - (float)(t - b->since) / b->closing; }
    if (b->state == 3) { if (t - b->since >= b->closed) { b->state = 4; b->since = t; } else open = 0; }
    if (b->state == 4) { if (t - b->since >= b->opening) { b->state = 1; b->next = CEyeBlinkMotion_calcNextBlink(b); } else open = (float)(t - b->since) / b->opening; }
    CALive2DModel_setParamFloat0(m, "PARAM_EYE_L_OPEN", open, 1);
    CALive2DModel_setParamFloat0(m, "PARAM_EYE_R_OPEN", open, 1);
}

/* physics: one damped pendulum driven by source parameters, written to target parameters */
typedef struct { int type; char id[64]; float scale, weight; } Link;
typedef struct { Obj h; float len, air, mass, gravity, angle, vel; long long last; Link src[8], dst[8]; int nsrc, ndst; } Hair;
void CPhysicsHair_setup1(Hair *h, float len, float air, float mass) { h->len = len; h->air = air; h->mass = mass; h->angle = h->vel = 0; h->last = 0; }
void CPhysicsHair_setup0(Hair *h) { h->angle = h->vel = 0; h->last = 0; }
void *CPhysicsHair_new2(float len, float air, float mass) { Hair *h = obj_new(sizeof(Hair), NULL); CPhysicsHair_setup1(h, len, air, mass); return h; }
void *CPhysicsHair_new0(void) { return CPhysicsHair_new2(0.12f, 0.5f, 0.1f); }
float CPhysicsHair_getGravityAngleDeg(Hair *h) { return h->gravity; }
void CPhysicsHair_setGravityAngleDeg(Hair *h, float v) { h->gravity = v; }
float CPhysicsHair_getAngleP1toP2Deg(Hair *h) { return h->angle; }
float CPhysicsHair_getAngleP1toP2Deg_velocity(Hair *h) { return h->vel; }
static void link_add(Link *l, int *n, int type, const char *id, float scale, float weight)
{
    if (*n < 8) { l[*n] = (Link){ type, "", scale, weight }; strncpy(l[(*n)++].id, id, 63); }
}
void CPhysicsHair_addSrcParam(Hair *h, int type, const char *id, float scale, float weight) { link_add(h->src, &h->nsrc, type, id, scale, weight); }
void CPhysicsHair_addTargetParam(Hair *h, int type, const char *id, float scale, float weight) { link_add(h->dst, &h->ndst, type, id, scale, weight); }
void CPhysicsHair_update(Hair *h, Model *m, long long time)
{
    float dt = h->last ? (time - h->last) / 1000.0f : 0, goal = h->gravity;
    h->last = time;
    for (int i = 0; i < h->nsrc; i++) goal += CALive2DModel_getParamFloat0(m, h->src[i].id) * h->src[i].scale * h->src[i].weight;
    if (dt > 0 && dt < 1) {
        float k = 9.8f / (h->len > 0 ? h->len : 0.1f), damp = h->air / (h->mass > 0 ? h->mass : 0.1f);
        h->vel += ((goal - h->angle) * k - h->vel * damp) * dt;
        h->angle += h->vel * dt;
    }
    for (int i = 0; i < h->ndst; i++)
        CALive2DModel_setParamFloat0(m, h->dst[i].id, (h->dst[i].type ? h->vel : h->angle) * h->dst[i].scale, h->dst[i].weight);
}
