/* Stand-in for the native library "flood" that TLoopDetector calls: keeps the segments added
   under each program id and tells whether they close a loop (a cycle in the graph whose nodes
   are the segments' end points). */
#include <stdlib.h>

typedef struct { int x1, y1, x2, y2; } Segment;
typedef struct Set { int id, count, size; Segment *items; struct Set *next; } Set;

static Set *sets;

static Set *find_set(int id, int create)
{
    Set *s;
    for (s = sets; s; s = s->next)
        if (s->id == id)
            return s;
    if (!create)
        return NULL;
    s = calloc(1, sizeof(Set));
    s->id = id;
    s->next = sets;
    sets = s;
    return s;
}

void AddCoord(int progID, int x1, int y1, int x2, int y2)
{
    Set *s = find_set(progID, 1);
    if (s->count == s->size) {
        s->size = s->size ? s->size * 2 : 16;
        s->items = realloc(s->items, s->size * sizeof(Segment));
    }
    s->items[s->count++] = (Segment){ x1, y1, x2, y2 };
}

void ClearCoords(int progID)
{
    Set *s = find_set(progID, 0);
    if (s)
        s->count = 0;
}

static int node(int *xs, int *ys, int *n, int x, int y)
{
    int i;
    for (i = 0; i < *n; i++)
        if (xs[i] == x && ys[i] == y)
            return i;
    xs[*n] = x;
    ys[*n] = y;
    return (*n)++;
}

static int root(int *parent, int i)
{
    while (parent[i] != i)
        i = parent[i] = parent[parent[i]];
    return i;
}

static int same(Segment a, Segment b)
{
    return (a.x1 == b.x1 && a.y1 == b.y1 && a.x2 == b.x2 && a.y2 == b.y2)
        || (a.x1 == b.x2 && a.y1 == b.y2 && a.x2 == b.x1 && a.y2 == b.y1);
}

/* Returns 1 when the segments of progID close a loop, else 0. A segment of no length or one
   that repeats an earlier segment adds no edge. */
int CheckLoop(int progID)
{
    Set *s = find_set(progID, 0);
    int i, j, n = 0, loop = 0, *xs, *ys, *parent;
    if (!s || s->count == 0)
        return 0;
    xs = malloc(2 * s->count * sizeof(int));
    ys = malloc(2 * s->count * sizeof(int));
    parent = malloc(2 * s->count * sizeof(int));
    for (i = 0; i < 2 * s->count; i++)
        parent[i] = i;
    for (i = 0; i < s->count && !loop; i++) {
        Segment g = s->items[i];
        int a, b, repeated = 0;
        if (g.x1 == g.x2 && g.y1 == g.y2)
            continue;
        for (j = 0; j < i && !repeated; j++)
            repeated = same(g, s->items[j]);
        if (repeated)
            continue;
        a = root(parent, node(xs, ys, &n, g.x1, g.y1));
        b = root(parent, node(xs, ys, &n, g.x2, g.y2));
        if (a == b)
            loop = 1;
        else
            parent[a] = b;
    }
    free(xs);
    free(ys);
    free(parent);
    return loop;
}
