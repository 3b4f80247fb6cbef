/* The routines that OzLotto.cs (NUMS=7) and Powerball.cs (NUMS=6) import. Every table is a
 * 1-based C# int[rows, cols] that arrives row-major: row 0 and column 0 are unused.
 * Set tables (best_combos, all_combos_nums): columns 1..NUMS the numbers, LEVEL the most
 * numbers the set shares with any draw, COUNT how many draws share that many.
 * Draw table (nums): columns 1..NUMS. A 0 is an empty slot and matches nothing. */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>

#define COLS (NUMS + 3)
#define LEVEL (NUMS + 1)
#define COUNT (NUMS + 2)
#define DRAW_COLS (NUMS + 1)
#define PCT_COLS (NUMS + 3)

static uint64_t mask_of(const int *row)
{
	uint64_t m = 0;
	for (int c = 1; c <= NUMS; c++)
		if (row[c] > 0 && row[c] < 64)
			m |= (uint64_t) 1 << row[c];
	return m;
}

static int shared(uint64_t a, uint64_t b)
{
	return __builtin_popcountll(a & b);
}

/* Walks rows 1..total in order and keeps a row only if it shares at most match numbers with
 * every row kept before it. Kept rows move up to 1..kept in their order. */
static int trim_rows(int *a, int total, int match)
{
	uint64_t *kept_masks = malloc(sizeof(uint64_t) * (total + 1));
	int kept = 0;
	for (int r = 1; r <= total; r++) {
		uint64_t m = mask_of(a + r * COLS);
		int ok = 1;
		for (int k = 1; k <= kept && ok; k++)
			if (shared(m, kept_masks[k]) > match)
				ok = 0;
		if (!ok)
			continue;
		kept++;
		kept_masks[kept] = m;
		if (kept != r)
			for (int c = 0; c < COLS; c++)
				a[kept * COLS + c] = a[r * COLS + c];
	}
	free(kept_masks);
	return kept;
}

static int by_numbers(const void *x, const void *y)
{
	const int *p = x, *q = y;
	for (int c = 1; c <= NUMS; c++)
		if (p[c] != q[c])
			return p[c] < q[c] ? -1 : 1;
	return 0;
}

static int by_matches(const void *x, const void *y)
{
	const int *p = x, *q = y;
	if (p[LEVEL] != q[LEVEL])
		return p[LEVEL] < q[LEVEL] ? -1 : 1;
	if (p[COUNT] != q[COUNT])
		return p[COUNT] < q[COUNT] ? -1 : 1;
	return by_numbers(x, y);
}

int trim(int *a, int total, int match)
{
	return trim_rows(a, total, match);
}

int trim3(int *a, int total, int match, int sort)
{
	int kept = trim_rows(a, total, match);
	printf("'Sort By Match' iteration: %d of %d sets kept\n", kept, total);
	fflush(stdout);
	if (sort == 1)
		qsort(a + COLS, kept, sizeof(int) * COLS, by_numbers);
	return kept;
}

int sort_cmb(int *a, int total)
{
	qsort(a + COLS, total, sizeof(int) * COLS, by_numbers);
	return total;
}

/* For each set, the most numbers it shares with a draw 1..draws and how many draws share that
 * many; then the sets are ordered by level, count and numbers. Static, so that each game's
 * library calls its own: both games' libraries export the same names. */
static void match_rows(int *a, int total, int draws, int *nums)
{
	uint64_t *draw_masks = malloc(sizeof(uint64_t) * (draws + 1));
	for (int d = 1; d <= draws; d++)
		draw_masks[d] = mask_of(nums + d * DRAW_COLS);
	for (int r = 1; r <= total; r++) {
		uint64_t m = mask_of(a + r * COLS);
		int level = 0, count = 0;
		for (int d = 1; d <= draws; d++) {
			int k = shared(m, draw_masks[d]);
			if (k > level) {
				level = k;
				count = 0;
			}
			if (k == level)
				count++;
		}
		a[r * COLS + LEVEL] = level;
		a[r * COLS + COUNT] = count;
	}
	free(draw_masks);
	qsort(a + COLS, total, sizeof(int) * COLS, by_matches);
}

void matches_cmb(int *a, int total, int draws, int *nums)
{
	match_rows(a, total, draws, nums);
}

void matches2_cmb(int *a, int total, int draws, int *nums)
{
	match_rows(a, total, draws, nums);
}

/* For each draw, how many of the sets share k = 0..NUMS numbers with it: max_nums holds the
 * highest k reached and how many sets reached it, pcts the average k in column 1 and the
 * percent of sets at each k in columns 2+k. */
int rand_check(int *combos, int combos_total, int *nums, int draws, int *max_nums, float *pcts)
{
	uint64_t *set_masks = malloc(sizeof(uint64_t) * (combos_total + 1));
	for (int r = 1; r <= combos_total; r++)
		set_masks[r] = mask_of(combos + r * COLS);
	for (int d = 1; d <= draws; d++) {
		int counts[NUMS + 1] = { 0 };
		long sum = 0;
		uint64_t m = mask_of(nums + d * DRAW_COLS);
		for (int r = 1; r <= combos_total; r++) {
			int k = shared(m, set_masks[r]);
			counts[k]++;
			sum += k;
		}
		int top = 0;
		for (int k = 0; k <= NUMS; k++)
			if (counts[k] > 0)
				top = k;
		max_nums[d * 3 + 1] = top;
		max_nums[d * 3 + 2] = counts[top];
		pcts[d * PCT_COLS + 1] = combos_total ? (float) sum / combos_total : 0;
		for (int k = 0; k <= NUMS; k++)
			pcts[d * PCT_COLS + 2 + k] = combos_total ? (float) counts[k] * 100 / combos_total : 0;
	}
	free(set_masks);
	return draws;
}
