# Stand-in for step 25 of the product's Perl site builder: the menu of the pages (inc/menu.inc), a link
# to each published page in the order of the site map (DT_PAGE), and to the blog once it is opened
# (DT_MODULE_BLOG).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my $text = "<ul id=\"menu\">\n";
for my $p (rows("SELECT PAGE_ID, PAGE_NAME, TREE_ADDR FROM DT_PAGE WHERE SITE_ID = \@site AND OPENING_FLG = 1 AND PAGE_KIND <> 0 ORDER BY TREE_ADDR")) {
    $text .= '<li><a href="' . page_file($p->[0], $p->[2]) . '">' . html($p->[1]) . "</a></li>\n";
}
my ($b) = rows("SELECT BLOG_URI, TITLE FROM DT_MODULE_BLOG WHERE SITE_ID = \@site AND BLOG_FLG = 1");
$text .= '<li><a href="' . html($b->[0]) . '">' . html($b->[1]) . "</a></li>\n" if $b;
write_file('inc/menu.inc', "$text</ul>\n");
dump_tables(qw(DT_PAGE DT_LAYOUT_WMENU DT_MODULE_BLOG));
